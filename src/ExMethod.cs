/*
 * Helpers for labels, wallets, enums and sprites. The two wallet methods work as a pair:
 * IsCurrencyEnough checks every needed currency against the map, then UseCurrency subtracts them
 * all, and GameRunningData calls them in that order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

public static class ExMethod
{
    public static void SetText(this UILabel _label, object _value)
    {
        _label.text = _value.ToString();
    }

    //钱包是否够付
    public static bool IsCurrencyEnough(IDictionary<CURRENCY_TYPE, CurrencyTypeValuePair> _currencyInfoMap, CurrencyTypeValuePair[] _currencyNeed)
    {
        foreach (CurrencyTypeValuePair need in _currencyNeed)
        {
            // A needed currency missing from the map throws KeyNotFoundException. With 250 gold
            // needed and 200 held, the result is false.
            if (_currencyInfoMap[need.CurrencyType].CurrencyValue < need.CurrencyValue)
            {
                return false;
            }
        }
        return true;
    }

    public static void UseCurrency(IDictionary<CURRENCY_TYPE, CurrencyTypeValuePair> _currencyInfoMap, CurrencyTypeValuePair[] _currencyNeed)
    {
        foreach (CurrencyTypeValuePair need in _currencyNeed)
        {
            // No balance is checked here, so an amount goes negative unless IsCurrencyEnough
            // passed first; each subtraction raises that pair's change event.
            _currencyInfoMap[need.CurrencyType].CurrencyValue -= need.CurrencyValue;
        }
    }

    public static T Convert2EnumType<T>(string _value)
    {
        return (T)Enum.Parse(typeof(T), _value);
    }

    public static void SetSpriteDynamic(UISprite _sprite, string _atlasType, string _spriteName, bool _makePixelPerfect)
    {
        _sprite.spriteName = _spriteName;
    }

    //枚举的中文名
    public static string GetDesc(this Enum _value)
    {
        // Looks up the enum member's field and its Description attribute, and falls back to the
        // member name when the attribute is absent.
        DescriptionAttribute desc = (DescriptionAttribute)Attribute.GetCustomAttribute(_value.GetType().GetField(_value.ToString()), typeof(DescriptionAttribute));
        return desc == null ? _value.ToString() : desc.Description;
    }
}
