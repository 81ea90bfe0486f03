using Android.Runtime;

namespace Zalrevel.FFmpeg.Android {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.arthenica.mobileffmpeg']/interface[@name='StatisticsCallback']"
	[Register ("com/arthenica/mobileffmpeg/StatisticsCallback", "", "Zalrevel.FFmpeg.Android.IStatisticsCallbackInvoker")]
	public interface IStatisticsCallback : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arthenica.mobileffmpeg']/interface[@name='StatisticsCallback']/method[@name='apply' and count(parameter)=1 and parameter[1][@type='com.arthenica.mobileffmpeg.Statistics']]"
		[Register ("apply", "(Lcom/arthenica/mobileffmpeg/Statistics;)V", "GetApply_Lcom_arthenica_mobileffmpeg_Statistics_Handler:Zalrevel.FFmpeg.Android.IStatisticsCallbackInvoker, Zalrevel.FFmpeg.Android")]
		void Apply (global::Zalrevel.FFmpeg.Android.Statistics p0);
	}
}
