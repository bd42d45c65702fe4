/*
 * Declares ServicoModels, an empty class with no members or behavior.
 */
namespace IntegradorNFCE.Models
{
    public class ServicoModels
    {
    }
}
