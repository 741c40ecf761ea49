/*
 * System.Timers.Timer that carries the channel, band and filter type of the pending send.
 */
namespace WinCtls
{
    public class MyTimer : System.Timers.Timer
    {
        public string Channel { get; set; }
        public int EqIndex { get; set; }
        public string HlpfType { get; set; }
        public object Tag { get; set; }
    }
}
