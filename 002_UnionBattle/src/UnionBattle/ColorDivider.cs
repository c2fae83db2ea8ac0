using UnityEngine;

namespace UnionBattle
{
    /// <summary>
    /// One bar of a gauge: a picture filled from the left by a share from 0 to 1, in a colour.
    /// </summary>
    public class ColorDivider : MonoBehaviour
    {
        private Goblin bar;

        public void Init(string texName)
        {
            bar = Goblin.CreateSimple(transform, Vector3.zero, texName, null, GBE_Anchor.Left_Center);
        }

        public void SetLine(float share)
        {
            bar.transform.localScale = new Vector3(Mathf.Clamp01(share), 1f, 1f);
        }

        public void SetColor(Color color)
        {
            bar.SetCellColor(color, 0, 0);
        }
    }
}
