/*
 * Wraps an HWP ActiveX control that opens a document read-only. axHwp picks axHwpCtrl1 when
 * kb_Crit is set and axHwpCtrl2 otherwise, and u0_Office prepares that control and opens the
 * land's file.
 */
using System.Runtime;
using System.Windows.Forms;
using AxHWPCONTROLLib;
using Scri;

namespace WELTERIX.Hang
{
    public class UOffice : WELTERIX.UOffice
    {
        public AxHwpCtrl axHwp
        {
            get 
            {
                if(this.kb_Crit)
                {
                    return tat.form1.axHwpCtrl1;
                }
                return tat.form1.axHwpCtrl2;
            }
        }

        /// <summary>
        /// new Office를 했을 때에 한글 객체를 준비하고
        /// 한글 파일을 연다.
        /// </summary>
        public override bool u0_Office()
        {
            // Registering the module and setting read-only mode come before Open. If either
            // throws, nothing is opened and false is returned, with a message box shown only when
            // kb_Crit is set.
            try
            {
                axHwp.RegisterModule("FilePathCheckDLL", "AccessFree");
                axHwp.ReadOnlyMode = true;
            }
            catch 
            {
                if(kb_Crit)
                {
                    MessageBox.Show("한글(한글과 컴퓨터) 파일을 읽지 못했습니다.");
                }
                return false;
            }

            bool bRe = false;
            try
            {
                // Returns the result of Open as it is; if Open throws, cc.sHangulWindows7 is shown
                // and the result stays false.
                bRe = axHwp.Open(kLand_offi.naFil, "", "lock:true;forceopen:true");
            }
            catch
            {
                MessageBox.Show(cc.sHangulWindows7);
            }

            return bRe;
        }

        public void vOpenHml(string _sPath)
        {
            // Has no exception handling, and the result of Open is discarded.
            axHwp.Open(_sPath, "HWPML2X", "lock:true;forceopen:true");
        }
        /// <summary>
        /// 한글 프로그램 쪽의 끝 처리.
        /// </summary>
        public override void yClose()
        {
        }
    }
}
