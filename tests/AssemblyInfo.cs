// Windows Forms keeps one UI thread under Mono: the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
