/*
 * Supplies a platform helper whose init, login, logout, account switch and user centre overrides
 * all do nothing.
 */
using LitJson;
using UnityEngine;

public class MyPlatformHelper : PlatformHelper
{
    public override void Init()
    {
    }

    public override void Login()
    {
    }

    public override void OnLogin(string data)
    {
    }

    public override void Logout()
    {

    }

    public override void SwitchAccount()
    {

    }

    public override void EnterUserCenter()
    {
    }
}
