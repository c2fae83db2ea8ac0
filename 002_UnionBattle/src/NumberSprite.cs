/*
 * SetNumber rebuilds the character sprites from scratch, spaces them by distance converted to
 * local units, offsets the first by the alignment, then restarts the fade. The shader chosen by
 * SetShader is applied both to sprites already shown and to those made later. Update advances the
 * fade each frame until mFadePassed reaches mFadeTime, and UpdateFade sets every sprite's alpha
 * from that ratio.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Shows a string of characters as images, one texture per character (texPath + "/" + the
/// character), distance pixels apart, laid out from the object's position by Align.
/// </summary>
public class NumberSprite : MonoBehaviour
{
    public enum Align
    {
        Left,
        Center,
        Right,
    }

    private string mTexPath;
    private int mDistance;
    private Align mAlign;
    private List<AsyncTextureSprite> mChars = new List<AsyncTextureSprite>();
    private Shader mShader;
    private float mFadeTime;
    private float mFadePassed;

    public void init(string texPath, int distance, Align align)
    {
        mTexPath = texPath;
        mDistance = distance;
        mAlign = align;
    }

    public void SetNumber(string number)
    {
        foreach (AsyncTextureSprite s in mChars)
        {
            Destroy(s.gameObject);
        }
        mChars.Clear();
        // Worked example: a distance of 20 with a conversion factor of 2 gives a step of 10. Three
        // characters then span 20, so Center places them at -10, 0 and 10, while Right starts at
        // -20 so the last one ends at 0.
        float step = mDistance / UIManager.ScreenPos2LocalPos;
        float width = step * (number.Length - 1);
        float x = mAlign == Align.Left ? 0 : (mAlign == Align.Center ? -width / 2 : -width);
        for (int i = 0; i < number.Length; ++i)
        {
            AsyncTextureSprite s = ComUICtrl.CreateAsyncTextureSprite(gameObject, new Vector3(x + step * i, 0, 0),
                mTexPath + "/" + number[i]);
            s.name = mTexPath + "/" + number[i];
            if (mShader != null)
            {
                s.renderer.material.shader = mShader;
            }
            mChars.Add(s);
        }
        mFadePassed = 0;
        UpdateFade();
    }

    public void SetShader(string shaderName)
    {
        mShader = Shader.Find(shaderName);
        foreach (AsyncTextureSprite s in mChars)
        {
            s.renderer.material.shader = mShader;
        }
    }

    /// <summary>
    /// Fades the number in over the given seconds; 0 shows it at once.
    /// </summary>
    public void SetFadeInTime(float time)
    {
        mFadeTime = time;
        mFadePassed = 0;
        UpdateFade();
    }

    void Update()
    {
        if (mFadePassed < mFadeTime)
        {
            mFadePassed += Time.deltaTime;
            UpdateFade();
        }
    }

    private void UpdateFade()
    {
        // A fade time of 0 gives alpha 1 at once. A 0.5 s fade that has run 0.25 s gives alpha
        // 0.5.
        float alpha = mFadeTime > 0 ? Mathf.Clamp01(mFadePassed / mFadeTime) : 1;
        foreach (AsyncTextureSprite s in mChars)
        {
            s.setColor(new Color(1, 1, 1, alpha));
        }
    }
}
