/*
 * Pairs a currency kind with an amount. Setting CurrencyValue stores the new amount and then
 * raises OnCurrencyNumChange with it, so every subscriber hears each change. The constructor sets
 * the field directly and raises nothing.
 */
using System;

public class CurrencyTypeValuePair
{
    public CURRENCY_TYPE CurrencyType;
    private int currencyValue;
    public event Action<int> OnCurrencyNumChange;

    public CurrencyTypeValuePair(CURRENCY_TYPE _currencyType, int _currencyValue)
    {
        CurrencyType = _currencyType;
        currencyValue = _currencyValue;
    }

    public int CurrencyValue
    {
        get
        {
            return currencyValue;
        }
        set
        {
            currencyValue = value;
            if (OnCurrencyNumChange != null)
            {
                OnCurrencyNumChange(currencyValue);
            }
        }
    }
}
