using Android.Runtime;

namespace Zalrevel.FFmpeg.Android {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.arthenica.mobileffmpeg']/interface[@name='ExecuteCallback']"
	[Register ("com/arthenica/mobileffmpeg/ExecuteCallback", "", "Zalrevel.FFmpeg.Android.IExecuteCallbackInvoker")]
	public interface IExecuteCallback : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arthenica.mobileffmpeg']/interface[@name='ExecuteCallback']/method[@name='apply' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='int']]"
		[Register ("apply", "(JI)V", "GetApply_JIHandler:Zalrevel.FFmpeg.Android.IExecuteCallbackInvoker, Zalrevel.FFmpeg.Android")]
		void Apply (long p0, int p1);
	}
}
