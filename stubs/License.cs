// Stand-in for the licence library, which can't be had here: it confirms no key at all.
namespace LibraryLicense
{
    public class License
    {
        private readonly string firstName;
        private readonly string name;

        public License(string firstName, string name, string licenseType, string key, string upgradeLimit)
        {
            this.firstName = firstName;
            this.name = name;
        }

        public bool checklicenseKey()
        {
            return false;
        }

        public string getCheckMessage()
        {
            return "The licence key of " + firstName + " " + name + " could not be confirmed.";
        }
    }
}
