namespace TalviNix.UI.Brink.Publishers
{
  /// <summary>
  /// Marks a publisher; RegisterUiDependencies registers every implementation in this assembly
  /// under its own publisher interface.
  /// </summary>
  public interface IPublisher
  {
  }
}
