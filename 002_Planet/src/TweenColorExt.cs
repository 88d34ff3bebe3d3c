/*
 * Restarts an NGUI TweenColor from its start and plays it forward, optionally setting new from and
 * to colours first.
 */
using UnityEngine;

public static class TweenColorExt
{
    public static void FadeTo(this TweenColor fadeSprite,Color fadeFrom, Color fadeTo)
    {
        fadeSprite.to = fadeTo;
        fadeSprite.from = fadeFrom;
        // Reset comes after setting the colours so the tween restarts from the new start colour.
        fadeSprite.ResetToBeginning();
        fadeSprite.Play(true);
    }


    public static void Fade(this TweenColor fadeSprite)
    {
        fadeSprite.ResetToBeginning();
        fadeSprite.Play(true);
    }
}
