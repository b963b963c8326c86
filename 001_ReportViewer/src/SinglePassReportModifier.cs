/*
 * Rewrites report controls when DetailedScanV2 flags a single-pass report; each method casts the
 * event sender and leaves it unchanged when that flag is false.
 */
using DevExpress.XtraReports.UI;
using System.Reflection;

namespace ReportViewer
{
    class SinglePassReportModifier
    {
        static bool IsSinglePassReport()
        {
            return DetailedScanV2.IsSinglePassReport;
        }
        public static void ModifyControlTextSinglePass(object sender)
        {
            XRFieldEmbeddableControl control = sender as XRFieldEmbeddableControl;

            if (IsSinglePassReport())
            {
                // Reads a static non-public string property named after the control plus
                // "SinglePass", so a control named "Total" takes its text from "TotalSinglePass";
                // that property must exist.
                object result = typeof(DetailedScanReportStrings).GetProperty(control.Name + "SinglePass",
                    BindingFlags.Static | BindingFlags.NonPublic).
                    GetValue(null,
                    BindingFlags.Static | BindingFlags.GetProperty, null, null, null);

                // A non-string property value leaves the text null.
                control.Text = (result as string);
            }
        }
        public static void HideControlSinglePass(object sender)
        {
            XRControl control = sender as XRControl;

            if (IsSinglePassReport())
            {
                control.Visible = false;
            }
        }
        public static void ShowReportDetailSinglePass(object sender)
        {
            XtraReportBase report = sender as XtraReportBase;

            if (IsSinglePassReport())
            {
                // The report still prints with an empty data source.
                report.ReportPrintOptions.PrintOnEmptyDataSource = true;
            }
        }
    }
}
