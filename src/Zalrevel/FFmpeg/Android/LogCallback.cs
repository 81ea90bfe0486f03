using Android.Runtime;

namespace Zalrevel.FFmpeg.Android {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.arthenica.mobileffmpeg']/interface[@name='LogCallback']"
	[Register ("com/arthenica/mobileffmpeg/LogCallback", "", "Zalrevel.FFmpeg.Android.ILogCallbackInvoker")]
	public interface ILogCallback : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arthenica.mobileffmpeg']/interface[@name='LogCallback']/method[@name='apply' and count(parameter)=1 and parameter[1][@type='com.arthenica.mobileffmpeg.LogMessage']]"
		[Register ("apply", "(Lcom/arthenica/mobileffmpeg/LogMessage;)V", "GetApply_Lcom_arthenica_mobileffmpeg_LogMessage_Handler:Zalrevel.FFmpeg.Android.ILogCallbackInvoker, Zalrevel.FFmpeg.Android")]
		void Apply (global::Zalrevel.FFmpeg.Android.LogMessage p0);
	}
}
