// Namespaces that the scripts import but that hold none of the types they use.

namespace solnerex.core.pieceseries
{
}

namespace pie.code.pie.core.data.model
{
}

namespace pie.socialv2.communication
{
}

namespace solnerex.core.logging
{
}

namespace solnerex.core.util
{
}

namespace solnerex.core.math
{
}

namespace solnerex.core.attribute
{
}
