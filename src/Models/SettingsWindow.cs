/*
 * Holds one shared static Settings reference, which starts out null.
 */
namespace FlacDrop.Models;

internal class SettingsWindow
{
  public static Settings? Handle;
}
