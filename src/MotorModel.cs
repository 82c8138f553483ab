/*
 * Carries one motorcycle's stats and texts as private fields, each reached through a Set/Get pair
 * that stores or returns the value unchanged. Nothing checks ranges or relations: minSpeed is not
 * kept below limitSpeed, and negative tank or life values are accepted. Fields never set read as
 * 0, false or null.
 */
using UnityEngine;

public class MotorModel {
    //代号 (ATX-800, Black-Widow)
    private string motoName;
    //中文名
    private string motoCNName;
    //最低速度,和减速距离相关
    private float minSpeed;
    //限速,速度上限
    private float limitSpeed;
    //加速能额外提供的最高速度
    private float n2oSpeed;
    //油箱容量
    private float motoTank;
    //耐久度
    private float motoLife;
    //加速度  0到限速的时间
    private float acceleration;
    //减速度  1秒 - 刹车速度
    private float deceleration;
    //布尔值  是否有技能
    private bool isSkill;
    //技能的图片地址
    private string skill_icon;
    //技能CD时间
    private int skillCD;
    //技能持续时间
    private int skill_duration;
    //无软币解锁所需软币
    private int need_coins;
    //无软币解锁所需硬币,带有软币情况
    private int need_jewels;
    //描述
    private string description;
    /// <summary>
    /// cn counterpart of description; each cn_ field is set and read on its own and is never filled
    /// from the English one.
    /// </summary>
    private string cn_description;
    //技能名
    private string skillName;
    /// <summary>
    /// cn counterpart of skillName, with its own setter and getter.
    /// </summary>
    private string cn_skillName;
    //技能描述
    private string skillDesc;
    /// <summary>
    /// cn counterpart of skillDesc.
    /// </summary>
    private string cn_skillDesc;
    //解锁条件
    private string unlockDesc;
    /// <summary>
    /// cn counterpart of unlockDesc.
    /// </summary>
    private string cn_unlockDesc;


    public void SetMotoName(string motoName){
        this.motoName=motoName;
    }

    public string GetMotoName(){
        return this.motoName;
    }

    public void SetMotoCNName(string motoCNName){
        this.motoCNName=motoCNName;
    }

    public string GetMotoCNName(){
        return this.motoCNName;
    }

    /// <summary>
    /// minSpeed, limitSpeed and n2oSpeed are independent floats; nothing here adds n2oSpeed to
    /// limitSpeed or compares them.
    /// </summary>
    public void SetMinSpeed(float minSpeed){
        this.minSpeed=minSpeed;
    }

    public float GetMinSpeed(){
        return this.minSpeed;
    }

    public void SetLimitSpeed(float limitSpeed){
        this.limitSpeed=limitSpeed;
    }

    public float GetLimitSpeed(){
        return this.limitSpeed;
    }

    public void SetN2oSpeed(float n2oSpeed){
        this.n2oSpeed=n2oSpeed;
    }

    public float GetN2oSpeed(){
        return this.n2oSpeed;
    }

    /// <summary>
    /// Tank and life are stored as plain capacities, with no current-value field beside them in
    /// this class.
    /// </summary>
    public void SetMotoTank(float motoTank){
        this.motoTank=motoTank;
    }

    public float GetMotoTank(){
        return this.motoTank;
    }

    public void SetMotoLife(float motoLife){
        this.motoLife=motoLife;
    }

    public float GetMotoLife(){
        return this.motoLife;
    }

    /// <summary>
    /// Acceleration and deceleration are stored as given; no conversion between times and rates
    /// happens here.
    /// </summary>
    public void SetAcceleration(float acceleration){
        this.acceleration=acceleration;
    }

    public float GetAcceleration(){
        return this.acceleration;
    }

    public void SetDeceleration(float deceleration){
        this.deceleration=deceleration;
    }

    public float GetDeceleration(){
        return this.deceleration;
    }

    public void SetDescription(string description){
        this.description=description;
    }

    public string GetDescription(){
        return this.description;
    }

    public void SetCn_description(string cn_description){
        this.cn_description=cn_description;
    }

    public string GetCn_description(){
        return this.cn_description;
    }

    /// <summary>
    /// The boolean accessor is IsSkill rather than GetIsSkill; skill_icon, skillCD and
    /// skill_duration are stored even when it is false.
    /// </summary>
    public void SetIsSkill(bool isSkill){
        this.isSkill=isSkill;
    }

    public bool IsSkill(){
        return this.isSkill;
    }

    public void SetSkillIcon(string skill_icon){
        this.skill_icon=skill_icon;
    }

    public string GetSkillIcon(){
        return this.skill_icon;
    }

    /// <summary>
    /// The parameter skillCd is written to the field skillCD; CD and duration are whole ints,
    /// unlike the float stats.
    /// </summary>
    public void SetSkillCD(int skillCd){
        this.skillCD=skillCd;
    }

    public int GetSkillCD(){
        return this.skillCD;
    }

    public void SetSkillDuration(int skill_duration){
        this.skill_duration=skill_duration;
    }

    public int GetSkillDuration(){
        return this.skill_duration;
    }

    /// <summary>
    /// need_coins and need_jewels are separate ints, and nothing here picks which cost applies.
    /// </summary>
    public void SetNeedCoins(int needCoins){
        this.need_coins=needCoins;
    }

    public int GetNeedCoins(){
        return this.need_coins;
    }

    public void SetNeedJewels(int jewels){
        this.need_jewels =jewels;
    }

    public int GetNeedJewels(){
        return this.need_jewels;
    }

    /// <summary>
    /// Each text field from here on has an English setter and a Cn_ setter, and both must be called
    /// to fill both languages.
    /// </summary>
    public void SetSkillName(string skillName){
        this.skillName=skillName;
    }

    public string GetSkillName(){
        return this.skillName;
    }

    public void SetCn_skillName(string cn_skillName){
        this.cn_skillName=cn_skillName;
    }

    public string GetCn_skillName(){
        return this.cn_skillName;
    }

    public void SetSkillDesc(string skillDesc){
        this.skillDesc=skillDesc;
    }

    public string GetSkillDesc(){
        return this.skillDesc;
    }

    public void SetCn_skillDesc(string cn_skillDesc){
        this.cn_skillDesc=cn_skillDesc;
    }

    public string GetCn_skillDesc(){
        return this.cn_skillDesc;
    }

    public void SetUnlockDesc(string unlockDesc){
        this.unlockDesc=unlockDesc;
    }

    public string GetUnlockDesc(){
        return this.unlockDesc;
    }

    public void SetCn_unlockDesc(string cn_unlockDesc){
        this.cn_unlockDesc=cn_unlockDesc;
    }

    public string GetCn_unlockDesc(){
        return this.cn_unlockDesc;
    }
}
