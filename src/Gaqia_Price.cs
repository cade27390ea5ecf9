using System.Collections.Generic;

/// <summary>
/// The GaqiaPrice table: what drawing 1, 10 or 50 times costs in diamonds, per box (copper,
/// silver, gold).
/// </summary>
public class Gaqia_Price
{
    public int m_priceOne;
    public int m_priceTen;
    public int m_priceFifty;

    public static List<Gaqia_Price> m_gaqiaprice = Load();

    static List<Gaqia_Price> Load()
    {
        List<Gaqia_Price> prices = new List<Gaqia_Price>();
        foreach (Dictionary<string, string> row in GameConfig.LoadTable("Config/GaqiaPrice"))
        {
            Gaqia_Price price = new Gaqia_Price();
            price.m_priceOne = int.Parse(row["priceOne"]);
            price.m_priceTen = int.Parse(row["priceTen"]);
            price.m_priceFifty = int.Parse(row["priceFifty"]);
            prices.Add(price);
        }
        return prices;
    }
}
