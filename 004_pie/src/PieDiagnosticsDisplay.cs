/*
 * Renders FPS and memory figures supplied through the overridden PieDiagnosticsController hooks as
 * multi-line text in two text areas, and shows or hides both areas when visibility changes.
 */
using UnityEngine;
using pie.code.pie.diagnostics;

public class PieDiagnosticsDisplay : PieDiagnosticsController
{
    public PieFTPTextArea FpsDisplay;
    public PieFTPTextArea MemoryDisplay;

    protected override void SetFps(int current, int min, int max)
    {
        // Unassigned areas are skipped, so either display can be left out.
        if (FpsDisplay != null)
        {
            FpsDisplay.text = string.Format("FPS\nCurrent: {0}\nMin: {1}\nMax: {2}", current, min, max);
        }
    }

    protected override void SetMemory(ulong current,
                                      ulong min,
                                      ulong max,
                                      ulong free)
    {
        if (MemoryDisplay != null)
        {
            // Free is printed second even though it is the last parameter.
            MemoryDisplay.text = string.Format("Memory\nCurrent: {0}\nFree: {1}\nMin: {2}\nMax: {3}", current, free, min, max);
        }
    }

    protected override void visibilityChanged(bool status)
    {
        FpsDisplay.gameObject.SetActive(status);
        MemoryDisplay.gameObject.SetActive(status);
    }
}
