#pragma warning disable CA1416

namespace FlacDrop;

public partial class App : global::System.Windows.Application {
}
