// Namespaces that the scripts import but that hold none of the types they use.

namespace solnerex.core.logging
{
}

namespace solnerex.core.util
{
}

namespace solnerex.core.math
{
}

namespace solnerex.core.input
{
}

namespace solnerex.core.input.click
{
}

namespace pie.socialv2.generators
{
}
