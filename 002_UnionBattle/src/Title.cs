using UnityEngine;

namespace Logic.EntityComponent
{
    /// <summary>
    /// A page's title bar: the title text with an optional button on each side.
    /// </summary>
    public class Title
    {
        public Title(GameObject parent, float z, string title, string leftText, System.Action leftAct, string rightText, System.Action rightAct)
        {
            ComUICtrl.CreateTitle2(parent, z, title, leftText, leftAct, rightText, rightAct);
        }
    }
}
