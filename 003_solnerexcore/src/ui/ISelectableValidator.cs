/*
 * Contract with one Validate call returning true or false.
 */
namespace solnerex.core.ui
{
  public interface ISelectableValidator
  {
    bool Validate();
  }
}
