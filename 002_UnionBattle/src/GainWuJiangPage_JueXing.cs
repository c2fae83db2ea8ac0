/*
 * Extends the card-gain page with three stat bonuses: JueXingInit runs the base Init and stores
 * them, and Start schedules JuexingText 1.2 seconds later to append each one to the shown stat
 * texts.
 */
using UnityEngine;
using System;

internal class GainWuJiangPage_JueXing : GainWuJiangPage
{
	//初始化武将属性
	int addAttack;
	int addDefence;
	int addHp;
	
	public GainWuJiangPage_JueXing ()
	{
		
	}
	
	public void JueXingInit(OneCardInfo cardInfo, int attack, int defence, int hp, Action retAct = null)
	{
		Init(cardInfo, retAct);
		addAttack = attack;
		addDefence = defence;
		addHp = hp;
	}
	
	public override void Start ()
	{
		base.Start();
		Invoke("JuexingText", 1.2f);		//施放动画中 但效果属性的值是在最开始获得的。所以不存在什么瞬间更新到结果值 只需要作一下延时效果显示。
	}
	
	void JuexingText()
	{
		// Does nothing if gongJiLi was never created.
		if(null == gongJiLi) return;
		//属性值的文本信息 提示属性增加
		gongJiLi.Text += "+[#8fff21]" + addAttack;
		gongJiLi.transform.localPosition -= new Vector3(6, 0);
		fangYuLi.Text += "+[#8fff21]" + addDefence;
		shengMingZhi.transform.localPosition += new Vector3(6, 0);
		shengMingZhi.Text += "+[#8fff21]" + addHp;
	}
}
