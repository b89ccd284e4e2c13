// Stand-in for the licence validator: there is no licence here, so it always refuses.
namespace EvviRex.LicenseHelper
{
    public enum ProductFeatures
    {
        ScenProcCommandLine
    }

    public class LicenseValidator
    {
        public static LicenseValidator Instance { get; } = new LicenseValidator();

        public bool ContainsProductFeature(ProductFeatures feature)
        {
            return false;
        }

        public string GetLicensedToInformation()
        {
            return "Not licensed";
        }
    }
}
