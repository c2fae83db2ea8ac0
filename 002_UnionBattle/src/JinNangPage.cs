/*
 * A page that only runs the base PageBase start-up.
 */
using UnityEngine;

class JinNangPage : PageBase
{
    public JinNangPage() { }
    public override void Start()
    {
        base.Start();
    }
}
