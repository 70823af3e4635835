// Imported by WargCollectionSource; no type of the first commit lives here yet.
namespace solnerex.core.math
{
}
