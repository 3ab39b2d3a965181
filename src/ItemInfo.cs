/*
 * Config record for one item. The constructor wraps the currency kind and unit price in a new
 * CurrencyTypeValuePair and sets the atlas to ItemAtlas for every item.
 */
namespace ConfigData
{
    //道具的配置
    public class ItemInfo
    {
        public string Name;
        public string Desc;
        public string AtlasType;
        public string SpriteName;
        public CurrencyTypeValuePair Price;     //购买一个的价格
        public int MaxCount;                    //最多持有几个

        public ItemInfo(string _name, string _desc, string _spriteName, CURRENCY_TYPE _currencyType, int _price, int _maxCount)
        {
            Name = _name;
            Desc = _desc;
            AtlasType = "ItemAtlas";
            SpriteName = _spriteName;
            Price = new CurrencyTypeValuePair(_currencyType, _price);
            MaxCount = _maxCount;
        }
    }
}
