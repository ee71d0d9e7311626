using System.Windows.Forms;

namespace LanriRia
{
  public class DranodorMBox
  {
    public DranodorMBox()
    {
    }

    /// <summary>
    /// Meldung OK gibt DialogResult zurück
    /// </summary>
    /// <param name="message">wird angezeigt</param>
    /// <param name="text"> Titel der Box</param>
    /// <returns> OK </returns>
    public static DialogResult Standard_OK(string message, string text)
    {
      // Returns the button the user clicked; with only OK, closing the box still gives a result.
      return MessageBox.Show(message, text,
        MessageBoxButtons.OK);
    }

    /// <summary>
    /// YES-No-Cancel meldung gibt DialogResult zurück
    /// </summary>
    /// <param name="message">Test der Box</param>
    /// <param name="text">Titel der Box</param>
    /// <returns>YES -NO -Cancel</returns>
    public static DialogResult Standard_YesNoCancel(string message, string text)
    {
      return MessageBox.Show(message, text,
        MessageBoxButtons.YesNoCancel);
    }

    /// <summary>
    /// YesNo Box gibt DialogResult zurück
    /// </summary>
    /// <param name="message">Text der Box</param>
    /// <param name="text"> Titel</param>
    public static DialogResult Standard_YesNo(string message, string text)
    {
      return MessageBox.Show(message, text,
        MessageBoxButtons.YesNo);
    }

    /// <summary>
    /// Öffnet OKCANCEL
    /// </summary>
    /// <param name="message">"Text der MessageBox"</param>
    /// <param name="text">"Titel der Box"</param>
    /// <returns>"Nutzerrückgabe"</returns>
    public static DialogResult Standard_OkCancel(string message, string text)
    {
      return MessageBox.Show(message, text,
        MessageBoxButtons.OKCancel);
    }

    /// <summary>
    /// Öffnet RetrayCancel
    /// </summary>
    /// <param name="message">"Text der MessageBox"</param>
    /// <param name="text">"Titel der Box"</param>
    /// <returns>Retry, wenn anklicken, ansonsten cancel</returns>
    public static DialogResult StandarRetryCancel(string message, string text)
    {
      return MessageBox.Show(message, text,
        MessageBoxButtons.RetryCancel);
    }
    /// <summary>
    /// Zeigt MessageBox m an mit Titel: Meldung
    /// </summary>
    /// <param name="m">Meldung, die angezeigt wird</param>
    public static void Meldung(string m)
    {
      MessageBox.Show(m, "Meldung");
    }

    /// <summary>
    /// Gibt formatierte Fehlermeldung aus
    /// </summary>
    /// <param name="str">FehlerTitel&FehlerBeschreibung</param>
    public static void Fehler_Number(string str)
    {
      // Only text with exactly one "&" is split into title and message, e.g. "Speichern&Datei
      // gesperrt" shows "Datei gesperrt" titled "Speichern"; a null str throws here.
      if (str.Split('&').Length == 2)
      {
        var meldung = str.Split('&');
        MessageBox.Show(meldung[1], meldung[0]);
      }
      else
      {
        // Any other text, with no "&" or several, is shown whole under the title "Fehler".
        Fehler_Ok(str,"Fehler");

      }
    }

    /// <summary>
    /// Zeigt MessageBox mit einem Ok, Titel standardmäßig: Fehler
    /// </summary>
    /// <param name="m">Meldung, die angezeigt wird</param>
    public static void Fehler_Ok(string m,string text = "Fehler")
    {
      MessageBox.Show(m, text);
    }

    /// <summary>
    /// MessageBox mit OK CANCEL Box, Titel Fehler
    /// </summary>
    /// <param name="m">Meldung, die angezeigt warden soll</param>
    public static DialogResult Fehler_OkCancel(string m)
    {
      return MessageBox.Show(m, "Fehler",
        MessageBoxButtons.OKCancel);
    }

    /// <summary>
    /// MessageBox Titel Achtung, mit Meldung m und Button OKCancel
    /// </summary>
    public static DialogResult Achtung_OKCancel(string m)
    {
      return MessageBox.Show(m, "Achtung",
        MessageBoxButtons.OKCancel);
    }


    /// <summary>
    /// Fehlerbox die sich auf Dateien bezieht Titel Dateifehler, Meldung, OkCancel
    /// </summary>
    public static DialogResult Dateifehler(string m)
    {
      // Returns OK or Cancel so the caller can decide whether to continue the file operation.
      return MessageBox.Show(m, "Dateifehler",
        MessageBoxButtons.OKCancel);
    }

  }

}
