/*
 * Captures the display text and address of the first readable hyperlink in a collection, and trims
 * the address with tatf.yTrimStrin.
 */
using System;

using PowerPoint = Microsoft.Office.Interop.PowerPoint;

namespace WELTERIX.Powe
{
    [Serializable]
    public class VHyperlink
    {
        public string sAddress_hyper;
        public string sDisplay_hyper;

        public void eat_hyper(PowerPoint.Hyperlinks _hys) 
        {
            
            // A link whose TextToDisplay throws is skipped. The loop breaks after the first link
            // that reads, so both fields stay unset if no link reads.
            foreach(PowerPoint.Hyperlink hy in _hys )
            {
                try
                {
                   sDisplay_hyper = hy.TextToDisplay;                   
                }
                catch { continue; }

                sAddress_hyper = gsAddress_hyperlink(hy);
                
                tatf.yTrimStrin(ref sAddress_hyper, true);

                break;
            }
        }

        public static string gsAddress_hyperlink(PowerPoint.Hyperlink _hy) 
        {
            string s=_hy.Address;
                
            // With no external address, the SubAddress is used instead, minus everything up to its
            // first comma. For example, "256,3,Title" becomes "3,Title"; a comma at index 0 leaves
            // the string whole.
            if(s==null||s.Length<1)
            {

                s=_hy.SubAddress;

                int n=s.IndexOf(',');

                if (n > 0)
                {
                    s = s.Substring(n + 1);
                }
            }
            return s;
        }
    }

}
