/*
 * Draws a health panel on every GUI pass: a translucent dark box, a "HEALTH" label, current and
 * max health as numbers, and a bar whose width and colour follow the health fraction. All sizes
 * come from the screen dimensions and the plugin's config entries. These are read on each OnGUI
 * call, so changed values show at once. Three 1x1 textures are made in Awake and destroyed in
 * OnDestroy, and the fill texture is recoloured every frame.
 */
using BepInEx.Logging;
using UnityEngine;

public class HealthModGUI : MonoBehaviour
{
    public ManualLogSource logger;

    private Texture2D _black;
    private Texture2D _barBg;
    private Texture2D _barFill;

    private void Awake()
    {
        _black = MakeTexture(new Color(0f, 0f, 0f, 0.75f));
        _barBg = MakeTexture(new Color(0.15f, 0.15f, 0.15f, 0.9f));
        _barFill = MakeTexture(Color.white);
    }

    private void OnDestroy()
    {
        Destroy(_black);
        Destroy(_barBg);
        Destroy(_barFill);
    }

    private Texture2D MakeTexture(Color color)
    {
        Texture2D t = new Texture2D(1, 1);
        t.SetPixel(0, 0, color);
        t.Apply();
        return t;
    }

    private void OnGUI()
    {
        ENT_Player player = ENT_Player.GetPlayer();
        if (player == null) return;

        float rawScale = HealthModPlugin.PanelScale.Value;                
        float mult = HealthModPlugin.HealthMultiplier.Value;
        float hp = player.health * mult;
        float maxHp = player.maxHealth * mult;
        // The fraction uses raw health, so the multiplier only changes the printed numbers. The
        // clamp keeps the bar inside its frame if health ever exceeds max or drops below zero.
        float fill = Mathf.Clamp01(player.health / player.maxHealth);

        float sw = Screen.width;
        float sh = Screen.height;

        float w = sw * 0.200f * rawScale;
        float h = sh * 0.075f * rawScale;
        float x = sw * HealthModPlugin.PanelX.Value;
        // PanelY is measured up from the bottom edge. For example, with sh 1080 and scale 1, h is
        // 81, the offset is 1080 × 0.02 = 21.6, and y = 1080 − 81 − 21.6 = 977.4.
        float y = sh - h - sh * HealthModPlugin.PanelY.Value;

        float pad = w * 0.023f;
        float barH = h * 0.26f;
        float barY = y + pad + h * 0.37f;
        float barW = w - pad * 2;
        int fontSize = Mathf.RoundToInt(sh * 0.019f * rawScale);

        // fundo
        GUI.DrawTexture(new Rect(x, y, w, h), _black);

        // label
        GUIStyle labelStyle = new GUIStyle();
        labelStyle.fontSize = fontSize;
        labelStyle.fontStyle = FontStyle.Bold;
        labelStyle.normal.textColor = new Color(0.85f, 0.85f, 0.85f);
        GUI.Label(new Rect(x + pad, y + pad, w * 0.4f, h * 0.4f), "HEALTH", labelStyle);

        // hp numb
        GUIStyle hpStyle = new GUIStyle();
        hpStyle.fontSize = fontSize;
        hpStyle.fontStyle = FontStyle.Bold;
        hpStyle.alignment = TextAnchor.UpperRight;
        hpStyle.normal.textColor = Color.white;
        GUI.Label(new Rect(x + pad, y + pad, barW, h * 0.4f),
            string.Format("{0:F0} / {1:F0}", hp, maxHp), hpStyle);

        // frame barra vida
        GUI.DrawTexture(new Rect(x + pad, barY, barW, barH), _barBg);

        // gradient
        Color barColor;
        // This gives red at 0, yellow at 0.5 and green at 1. A fill of 0.75 gives t = 0.5, halfway
        // between yellow and green.
        if (fill > 0.5f) barColor = Color.Lerp(new Color(1f, 0.8f, 0f), new Color(0.2f, 0.9f, 0.2f), (fill - 0.5f) * 2f);
        else barColor = Color.Lerp(new Color(0.9f, 0.1f, 0.1f), new Color(1f, 0.8f, 0f), fill * 2f);

        // Apply uploads the changed pixel so this frame's draw uses the new colour.
        _barFill.SetPixel(0, 0, barColor);
        _barFill.Apply();
        if (fill > 0f)
            GUI.DrawTexture(new Rect(x + pad, barY, barW * fill, barH), _barFill);
    }
}
