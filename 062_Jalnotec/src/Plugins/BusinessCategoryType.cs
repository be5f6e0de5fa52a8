using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Jalnotec.Plugins
{
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public enum BusinessCategoryType
    {
        [XmlEnumAttribute("Category-Unspecified")]
        CategoryUnspecified,
        
        Antiques,
        
        Arts,
        
        Automotive,
        
        Beauty,
        
        Books,
        
        Business,
        
        [XmlEnumAttribute("Cameras-and-Photography")]
        CamerasandPhotography,
        
        Clothing,
        
        Collectibles,
        
        [XmlEnumAttribute("Computer-Hardware-and-Software")]
        ComputerHardwareandSoftware,
        
        [XmlEnumAttribute("Culture-and-Religion")]
        CultureandReligion,
        
        [XmlEnumAttribute("Electronics-and-Telecom")]
        ElectronicsandTelecom,
        
        Entertainment,
        
        [XmlEnumAttribute("Entertainment-Memorabilia")]
        EntertainmentMemorabilia,
        
        [XmlEnumAttribute("Food-Drink-and-Nutrition")]
        FoodDrinkandNutrition,
        
        [XmlEnumAttribute("Gifts-and-Flowers")]
        GiftsandFlowers,
        
        [XmlEnumAttribute("Hobbies-Toys-and-Games")]
        HobbiesToysandGames,
        
        [XmlEnumAttribute("Home-and-Garden")]
        HomeandGarden,
        
        [XmlEnumAttribute("Internet-and-Network-Services")]
        InternetandNetworkServices,
        
        [XmlEnumAttribute("Media-and-Entertainment")]
        MediaandEntertainment,
        
        [XmlEnumAttribute("Medical-and-Pharmaceutical")]
        MedicalandPharmaceutical,
        
        [XmlEnumAttribute("Money-Service-Businesses")]
        MoneyServiceBusinesses,
        
        [XmlEnumAttribute("Non-Profit-Political-and-Religion")]
        NonProfitPoliticalandReligion,
        
        [XmlEnumAttribute("Not-Elsewhere-Classified")]
        NotElsewhereClassified,
        
        [XmlEnumAttribute("Pets-and-Animals")]
        PetsandAnimals,
        
        [XmlEnumAttribute("Real-Estate")]
        RealEstate,
        
        Services,
        
        [XmlEnumAttribute("Sports-and-Recreation")]
        SportsandRecreation,
        
        Travel,
        
        [XmlEnumAttribute("Other-Categories")]
        OtherCategories,
    }
}
