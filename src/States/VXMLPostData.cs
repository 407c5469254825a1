/*
 * Values posted back for one dialog step: component name, recognition result, input mode,
 * confidence, event and counters, plus log text. ComponentName is marked as required for
 * validation.
 */
using System.ComponentModel.DataAnnotations;

namespace VXMLCoreLibrary.States
{
    public class VXMLPostData
    {
        [Required]
        public string ComponentName { get; set; }

        public string Interpretation { get; set; }
        public string CompleteNBestStr { get; set; }
        public string InputMode { get; set; }
        public float Confidence { get; set; }
        public string VXMLEvent { get; set; }
        public int RepeatCnt { get; set; }
        public int CfNoCnt { get; set; }

        public string LogData { get; set; }

        public VXMLPostData()
        {
        }
    }
}
