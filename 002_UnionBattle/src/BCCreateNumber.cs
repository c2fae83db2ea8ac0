/*
 * Shows the digit string Number with an image-number sprite from "ImageNum/" plus TextureName and
 * registers it under ObjectId. The texture name picks the digit spacing, the tilt and, for RedNum,
 * a shader.
 */
using UnityEngine;

public class BCCreateNumber : BattleCommand
{
    public string TextureName;
    public string Number;
    public BCCreateNumber()
    {
    }

    public override void Execute()
    {
        // The default spacing is 35. NormalAttack uses 25 and BuffNum, DebuffNum and RedNum use
        // 20; the other named sets keep 35.
        int interval = 35;
        if(TextureName == "NormalAttack")
        {
            interval = 25;
        }
        else if(TextureName == "CriticalAttack")
        {
            interval = 35;
        }
        else if(TextureName == "Number_09")
        {
            interval = 35;
        }
        else if (TextureName == "TiaoZhan")
        {
            interval = 35;
        }
        else if (TextureName == "BuffNum")
        {
            interval = 20;
        }
        else if (TextureName == "DebuffNum")
        {
            interval = 20;
        }
        else if (TextureName == "RedNum")
        {
            interval = 20;
        }
        NumberSprite num = ComUICtrl.CreateNumSprite(Timeline.Parent, Position, "ImageNum/" + TextureName,interval,NumberSprite.Align.Center);

        num.transform.localScale = this.Scale;

        if (TextureName == "RedNum")        //整理奖励页面的数值
        {
            // A RedNum sprite left of centre gets a yaw of -5 and one right of centre gets +5. At
            // x == 0 it gets no rotation at all, not even the X tilt.
            if (Position.x < 0)
            {
                num.transform.Rotate(-BattleField.RotationX, -5, 0f);
            }
            if (Position.x > 0)
            {
                num.transform.Rotate(-BattleField.RotationX, 5, 0f);
            }
        }
        else
        {
            num.transform.Rotate(-BattleField.RotationX, 0f, 0f); 
        }

        num.name = TextureName + this.ObjectId;
        num.SetNumber(this.Number);
        num.SetFadeInTime(0.0f);

        if(TextureName == "RedNum")
        {
            // The shader is swapped only after the number is set, and only for RedNum.
            num.SetShader("myShader/Yellow");
        }

        Timeline.RegistObject(this.ObjectId, num.gameObject);
    }
}
