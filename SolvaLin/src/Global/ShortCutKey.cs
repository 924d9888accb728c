// A shortcut-key entry as KzPay/Test's package-plan list holds its items (only the type is used there).
namespace SolvaLin.Global
{
    public class ShortCutKey
    {
    }
}
