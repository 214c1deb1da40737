using UnityEngine;

/// <summary>
/// One operator activity sent by the phone side as JSON (JSONUtil.JSONToSDKActivityModelList):
/// its id, name, description, type, money, gift code and pay code.
/// </summary>
public class SDKActivityModel
{
    private int active_Id;
    private string active_Name;
    private string active_Desc;
    private int active_Type;
    private float moeny;
    private string gift_Code;
    private string pay_Code;

    public SDKActivityModel()
    {
    }

    public int getActive_Id()
    {
        return active_Id;
    }

    public void setActive_Id(int active_Id)
    {
        this.active_Id = active_Id;
    }

    public void setActive_Name(string active_Name)
    {
        this.active_Name = active_Name;
    }

    public void setActive_Desc(string active_Desc)
    {
        this.active_Desc = active_Desc;
    }

    public int getActive_Type()
    {
        return active_Type;
    }

    public void setActive_Type(int active_Type)
    {
        this.active_Type = active_Type;
    }

    public void setMoeny(float moeny)
    {
        this.moeny = moeny;
    }

    public void setGift_Code(string gift_Code)
    {
        this.gift_Code = gift_Code;
    }

    public void setPay_Code(string pay_Code)
    {
        this.pay_Code = pay_Code;
    }
}
