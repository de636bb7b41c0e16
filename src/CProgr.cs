/*
 * Reads launch parameters from the deployment activation URL and turns the two-digit genus value
 * into the supervision and subject modes in tat. A named mutex can detect an earlier instance,
 * which is then brought forward and sent the parameters as a WM_COPYDATA string.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Win32API;
using System.Text;

namespace WELTERIX{
public static class CProgr{

	public static string sGenus;
	public static string sCompa;
	public static string sidGes;
	/// <summary>
	/// Query keys that are absent leave the matching field as it was.
	/// </summary>
	public static void u0_cprogr(){
		System.Collections.Generic.Dictionary<string, string>di=GetQueryStringParameters();
		if(di.ContainsKey("genus"))
			sGenus=di["genus"];
		if(di.ContainsKey("compa"))
			sCompa=di["compa"];
		if(di.ContainsKey("id"))
			sidGes=di["id"];

		// The first two characters of genus are read as digits. A first digit of 0 to 2 is cast
		// directly, so "12" gives xSupervise 1 and xSubj 2. "31" gives korcham2 with excel, and a
		// first digit above 4 changes nothing.
		if(sGenus!=null){
			string s1=sGenus[0].ToString();
			string s2=sGenus[1].ToString();
			int n1=int.Parse(s1);
			int n2=int.Parse(s2);
			if(n1<=2){
				tat.xSupervise=(xeSupervise)int.Parse(s1);
				tat.xSubj=(xeSubj)int.Parse(s2);
			}else if(n1==3){
				if(n2==0)
					tat.xSupervise=xeSupervise.korcham;
				else if(n2==1)
					tat.xSupervise=xeSupervise.korcham2;
				else if(n2==2)
					tat.xSupervise=xeSupervise.korcham3;
				tat.xSubj=xeSubj.excel;
			}else if(n1==4){
				if(n2==0)
					tat.xSupervise=xeSupervise.munser;
				else if(n2==1)
					tat.xSupervise=xeSupervise.munserPu;
				tat.xSubj=xeSubj.hangul;
			}
		}
	}

	private static Dictionary<string, string> GetQueryStringParameters(){
		Dictionary<string, string>dic=new Dictionary<string, string>();
		try{
			// Only a network-deployed run has an activation URI. Otherwise, or on any exception,
			// the result is empty or holds the pairs parsed before the failure.
			if(System.Deployment.Application.ApplicationDeployment.IsNetworkDeployed){
				object activation=AppDomain.CurrentDomain.SetupInformation.ActivationArguments.ActivationData[0];
				string sData=System.Deployment.Application.ApplicationDeployment.CurrentDeployment.ActivationUri.Query;
				if(string.Empty==sData)
					return dic;

				int n=sData.IndexOf("?");
				if(n>-1)
					sData=sData.Remove(n,1);
				sData=System.Web.HttpUtility.UrlDecode(sData);
				string[]aPara=sData.Split(new char[]{'&'});
				if(aPara==null||aPara.Length==0)
					return dic;

				foreach(string oki in aPara){
					string[]kookji=oki.Split(new char[]{'='});
					
					// Duplicate keys keep their first value, so "?a=1&a=2" yields a=1.
					if(!dic.ContainsKey(kookji[0]))
						dic.Add(kookji[0],kookji[1]);
				}
			}
		}catch(Exception){
		}
		return dic;
	}

	private static Mutex mutexInstance;
	private static bool IsExistAnotherInstance(ref Dictionary<string, string>dicParams){
		bool bCreatedNew;
		// The named mutex reports whether this is the first process; the Mutex object is kept for the process lifetime.
		mutexInstance=new Mutex(true,Application.ProductName,out bCreatedNew);
		if(bCreatedNew)
			return false;

		Process[]ai=Process.GetProcessesByName(Application.ProductName);
		// Only with exactly two same-named processes is the other one found, restored, focused and
		// sent the parameters. Any other count returns false.
		if(ai!=null&&ai.Length==2){
			Process processFirst=ai[0].Id==Process.GetCurrentProcess().Id?ai[1]:ai[0];
			IntPtr hWndFirst=processFirst.MainWindowHandle;
			if(Win32.IsIconic(hWndFirst))
				Win32.ShowWindowAsync(hWndFirst,Win32.SW_RESTORE);
			Win32.SetForegroundWindow(hWndFirst);

			SendParams(hWndFirst,ref dicParams);
			return true;
		}
		return false;
	}
	private static void SendParams(IntPtr hWndTarget,ref Dictionary<string, string>dicParams){
		StringBuilder paramsCollector=new StringBuilder();
		foreach(string key in dicParams.Keys){
			if(paramsCollector.Length>0)paramsCollector.Append("&");
			paramsCollector.AppendFormat("{0}={1}",key,dicParams[key]);
		}
		if(paramsCollector.Length>0)
			SendArgs(hWndTarget,paramsCollector.ToString());
	}
	private static void SendArgs(IntPtr hWndTarget,string text){
		Win32.CopyDataStruct cds=new Win32.CopyDataStruct();
		try{
			// Counts UTF-16 bytes plus a null terminator; the zero-filled allocation supplies that
			// terminator because only text.Length chars are copied, so "a=1" gives 8 bytes.
			cds.cbData=(text.Length+1)*2;
			cds.lpData=Win32.LocalAlloc(0x40,cds.cbData);
			Marshal.Copy(text.ToCharArray(),0,cds.lpData,text.Length);
			cds.dwData=(IntPtr)1;
			Win32.SendMessage(hWndTarget,Win32.WM_COPYDATA,IntPtr.Zero,ref cds);
		}finally{
			cds.Dispose();
		}
	}

}
}
