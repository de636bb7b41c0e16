// Stand-in for the Visual Basic editor's object model (Microsoft.Vbe.Interop).
using System;
using Microsoft.Office.Core;

namespace Microsoft.Vbe.Interop
{
    public enum vbext_ComponentType { vbext_ct_StdModule = 1, vbext_ct_MSForm = 3, vbext_ct_Document = 100 }

    public class VBE
    {
        public VBProject ActiveVBProject { get; set; } = new VBProject();
    }

    public class VBProject
    {
        public VBComponents VBComponents { get; set; } = new VBComponents();
    }

    public class VBComponents : StubCollection<VBComponent> { }

    public class _VBComponent
    {
        public string Name { get; set; }
        public vbext_ComponentType Type { get; set; }
        public CodeModule CodeModule { get; set; } = new CodeModule();
    }

    public class VBComponent : _VBComponent { }

    public class CodeModule
    {
        public string Text { get; set; } = "";
        string[] Lines => Text.Length == 0 ? new string[0] : Text.Replace("\r\n", "\n").Split('\n');
        public int CountOfLines => Lines.Length;
        public string this[int StartLine, int Count] => string.Join("\r\n", Lines, StartLine - 1, Count);
    }
}
