/*
 * Single operation taking a BTradBijzonderheden.ETradModuleGewijzigd value.
 */
namespace TalviNix.UI.Programma
{
  public interface ITradModule
  {
    void TradModuleFunctionaliteit (BTradBijzonderheden.ETradModuleGewijzigd moduleGewijzigd);
  }
}
