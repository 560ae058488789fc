/*
 * Holds user-editable settings: credentials, phone text settings, a flag for keeping only entries
 * with a phone, and minimum/maximum pairs for list, next-page and detail intervals, all with
 * defaults set in the constructor.
 */
using Obsalin.Utils;

namespace Obsalin
{
    public class AppSettings
    {

        /// <summary>
        /// Username and Password start empty, while the three text defaults come from
        /// ComponentModel_.AG calls.
        /// </summary>
        public AppSettings()
        {
            Username = "";
            Password = "";
            PhoneFormat = ComponentModel_.AG("ᬺᭆᳶ᳴");
            FilterPhoneInitial = ComponentModel_.AG("␫⹷Ⅶⰽ");
            IsSaveOnlyHasPhone = false;
            // Each interval pair defaults to 1 and 5, and the setters do not check that Min stays
            // at or below Max.
            IntervalListMin = 1;
            IntervalListMax = 5;
            IntervalNextPageMin = 1;
            IntervalNextPageMax = 5;
            IntervalDetailMin = 1;
            IntervalDetailMax = 5;
            FilterUrls = ComponentModel_.AG("ퟌ屹涡魔⋆㯭");
        }

        public string PhoneFormat { get; set; }

        public string FilterPhoneInitial { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        public bool IsSaveOnlyHasPhone { get; set; }

        public int IntervalListMin { get; set; }

        public int IntervalListMax { get; set; }

        public int IntervalNextPageMin { get; set; }

        public int IntervalNextPageMax { get; set; }

        public int IntervalDetailMin { get; set; }

        public int IntervalDetailMax { get; set; }

        public string FilterUrls { get; set; }

    }
}
