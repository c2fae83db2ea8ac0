/*
 * Holds one recharge offer's display text, price, ingot counts, payment callbacks and store
 * product data. Each constructor fills a different subset of fields and leaves the rest at their
 * defaults, null or zero.
 */
using System;

public class ChongZhiInfo
{
    /// <summary>
    /// 商品名称
    /// </summary>
    public string Desc;

    /// <summary>
    ///  商品描述
    /// </summary>
    public string Name;

    /// <summary>
    /// 商品单价
    /// </summary>
    public string Price;

    /// <summary>
    /// 购买此商品获得的元宝总数
    /// </summary>
    public int TotalYuanBao;

    /// <summary>
    /// 购买此商品额外赠送元宝
    /// </summary>
    public int YuanBao;

    /// <summary>
    /// 点击购买按钮后的回调函数
    /// </summary>
    public Action pay1;

    /// <summary>
    /// 点击购买额外获取按钮后的回调函数
    /// </summary>
    public Action pay2;

    /// <summary>
    /// GaoQ 商业引擎商品ID(AppStore Bundle ID)
    /// </summary>
    public Store.EProduct ProductId;

    /// <summary>
    /// GaoQ 商业引擎商品数量
    /// </summary>
    public int Amount;

    /// <summary>
    /// The Name argument goes to Desc and the Info argument goes to Name; the other text
    /// constructors use the same mapping.
    /// </summary>
    public ChongZhiInfo(string Name, string Info, string RenMinBi, int ToTal, Action callBack)
    {
        Desc = Name;
        this.Name = Info;
        Price = RenMinBi;
        pay1 = callBack;
        TotalYuanBao = ToTal;
    }

    /// <summary>
    /// Store-only form: the text, price and callbacks stay null.
    /// </summary>
    public ChongZhiInfo(Store.EProduct productId, int yuanbao, int amount)
    {
        ProductId = productId;
        YuanBao = yuanbao;
        Amount = amount;
    }

    public ChongZhiInfo(string Name, string Info, string RenMinBi, int ToTal, int yuanbao, Action callBack)
    {
        Desc = Name;
        this.Name = Info;
        Price = RenMinBi;
        pay1 = callBack;
        TotalYuanBao = ToTal;
        YuanBao = yuanbao;
    }

    /// <summary>
    /// Only this form sets pay2.
    /// </summary>
    public ChongZhiInfo(string Name, string Info, string RenMinBi, int ToTal, int yuanbao, Action pay1, Action pay2)
    {
        Desc = Name;
        this.Name = Info;
        Price = RenMinBi;
        TotalYuanBao = ToTal;
        YuanBao = yuanbao;
        this.pay1 = pay1;
        this.pay2 = pay2;
    }
}
