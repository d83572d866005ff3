// Stands in for two members of EPPlus 5 and later (not served; EPPlus 4.5.3.3 is used): the
// LicenseContext enum and static property, which EPPlus 4 does not have (it needs no licence
// context, so the property keeps nothing), and ExcelPackage.SaveAs(string).
namespace OfficeOpenXml
{
    public enum LicenseContext { NonCommercial, Commercial }
}

namespace Refractometer
{
    public static class EpplusCompat
    {
        public static void SaveAs(this OfficeOpenXml.ExcelPackage package, string path) => package.SaveAs(new System.IO.FileInfo(path));

        extension(OfficeOpenXml.ExcelPackage)
        {
            public static OfficeOpenXml.LicenseContext LicenseContext { get => default; set { } }
        }
    }
}
