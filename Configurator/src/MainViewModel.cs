/*
 * Empty view model class with no members or behavior.
 */
namespace Configurator
{
    public class MainViewModel
    {
    }
}
