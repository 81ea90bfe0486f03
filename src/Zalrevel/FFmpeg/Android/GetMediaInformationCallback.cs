using Android.Runtime;

namespace Zalrevel.FFmpeg.Android {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.arthenica.mobileffmpeg']/interface[@name='GetMediaInformationCallback']"
	[Register ("com/arthenica/mobileffmpeg/GetMediaInformationCallback", "", "Zalrevel.FFmpeg.Android.IGetMediaInformationCallbackInvoker")]
	public interface IGetMediaInformationCallback : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arthenica.mobileffmpeg']/interface[@name='GetMediaInformationCallback']/method[@name='apply' and count(parameter)=1 and parameter[1][@type='com.arthenica.mobileffmpeg.MediaInformation']]"
		[Register ("apply", "(Lcom/arthenica/mobileffmpeg/MediaInformation;)V", "GetApply_Lcom_arthenica_mobileffmpeg_MediaInformation_Handler:Zalrevel.FFmpeg.Android.IGetMediaInformationCallbackInvoker, Zalrevel.FFmpeg.Android")]
		void Apply (global::Zalrevel.FFmpeg.Android.MediaInformation p0);
	}
}
