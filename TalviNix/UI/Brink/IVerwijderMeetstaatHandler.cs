/*
 * Declares one operation that takes a BMeetstaat and returns a bool.
 */
using TalviNix.BL.Brink;

namespace TalviNix.UI.Brink;

public interface IVerwijderMeetstaatHandler
{
  bool VerwijderMeetstaat (BMeetstaat meetstaat);
}
