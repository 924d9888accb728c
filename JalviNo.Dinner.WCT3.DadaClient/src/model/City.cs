/*
 * A Dada city whose ToString gives its name, so the combo box lists cities by name.
 */
namespace JalviNo.Dinner.WCT3.DadaClient.model
{
    /// <summary>
    /// 达达城市
    /// </summary>
    public class City
    {
        public string cityName { get; set; }
        public string cityCode { get; set; }

        public override string ToString()
        {
            return cityName;
        }
    }
}
