/*
 * Splits source text into trimmed lines and groups them into blocks that open on a line containing
 * "Sub " and close on a line starting with "End Sub", keeping each block's header and body but not
 * its closing line. eat_qfunc stores each block as a VFunction in this list, and rin_qfunc then
 * attaches each block's lines to a numbered child of a TDivi.
 */
using System;
using System.Collections;
using System.Linq;

namespace WELTERIX
{
    [Serializable]
    public class VFunction
    {
        public string sName_function;
        public string sValu_function;
        public CArray cas_function = new CArray(false, true);

        public VFunction()
        {
            cas_function.kb_greaterThen=true;
        }

        /// <summary>
        /// Returns null when fewer than two lines survive the filter, so callers must check for
        /// null before iterating.
        /// </summary>
        public static ArrayList eat0_function(
             string _s
            )
        {
            ArrayList kasLine = new ArrayList();

            // Splitting on both characters turns each "\r\n" into an empty entry, which the length
            // check below drops.
            string[] as1 = _s.Split(new char[] { '\n', '\r' });
            foreach (string s1 in as1)
            {
                string s2 = s1.Trim();
                // Blank lines, apostrophe comment lines and lines starting with "ActiveWindow."
                // are discarded.
                if (s2.Length >= 1 && s2[0] != '\'' && !s2.StartsWith("ActiveWindow."))
                    kasLine.Add(s2);
            }
            //要讀取至少兩行
            if (kasLine.Count < 2) return null;
            return kasLine;
        }
    }



    [Serializable]
    public class QFunction : ArrayList
    {
        public void eat_qfunc(
             string _s
            )
        {
            ArrayList kasLine = VFunction.eat0_function(_s);
            if (kasLine == null)
                return;

            VFunction function = null;
            foreach (string s1 in kasLine)
            {
                // Lines are ignored until an opener appears, and any line containing "Sub " counts
                // as one, e.g. "Private Sub Foo()".
                if (function == null)
                {
                    if (s1.Contains("Sub "))
                    {
                        function = new VFunction();
                        function.cas_function.yAdd_carray(s1);
                        this.Add(function);
                    }
                }
                else
                {
                    if (s1.StartsWith("End Sub"))
                    {
                        // A block with no "End Sub" stays open to the end of the input and is
                        // still kept.
                        function = null;
                    }
                    else
                    {
                        function.cas_function.yAdd_carray(s1);
                    }
                }
            }
            // Walking backwards keeps indexes valid during RemoveAt; blocks holding only their
            // header line, such as an empty Sub, are dropped.
            for (int i = Count - 1; i >= 0; i--)
            {
                if (((VFunction)this[i]).cas_function.Count < 2)
                    RemoveAt(i);
            }
        }//end eat

        public void rin_qfunc(
             TDivi div
            )
        {
            div.eAbnor = TDivi.eAbnorma.arrayMatc;
            int iCount = this.Count;
            for (int i = 0; i < iCount; i++)
            {
                VFunction function = (VFunction)this[i];
                // Children are named by one-based position, so the first block goes to "1".
                TDivi d2 = div.prow((i + 1).ToString());
                d2.ko_divi = function.cas_function;
            }
        }
    }
}
