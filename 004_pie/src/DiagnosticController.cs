/*
 * Shows a child PieDiagnosticsDisplay at start, then toggles its active state or forwards a reset
 * to it.
 */
using System.Linq;
using UnityEngine;

public class DiagnosticController : MonoBehaviour
{
   private PieDiagnosticsDisplay display;

   private void Start()
   {
      // Passing true includes inactive children; First() throws if no such child exists.
      display = GetComponentsInChildren<PieDiagnosticsDisplay>(true)
         .First();

      display.gameObject.SetActive(true);
   }

   public void Toggle()
   {
      display.gameObject.SetActive(!display.gameObject.activeSelf);
   }

   public void Reset()
   {
      display.Reset();
   }
}
