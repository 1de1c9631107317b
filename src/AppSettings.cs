/*
 * The settings of the collecting app. A new instance holds the defaults that "Reset default" restores.
 */
namespace Obsalin
{
    public class AppSettings
    {
        public string PhoneFormat { get; set; } = "+62 3xx-xxxx-xxxx";
        public string FilterPhoneInitial { get; set; } = "";
        public string FilterUrls { get; set; } = "";
        public bool IsSaveOnlyHasPhone { get; set; }
        public int IntervalListMin { get; set; } = 30;
        public int IntervalListMax { get; set; } = 69;
        public int IntervalNextPageMin { get; set; } = 30;
        public int IntervalNextPageMax { get; set; } = 66;
        public int IntervalDetailMin { get; set; } = 12;
        public int IntervalDetailMax { get; set; } = 30;
    }
}
