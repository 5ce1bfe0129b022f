/*
 * Carries a gate command and its causal text; the JSON keys are the property names commandType and
 * causal.
 */
namespace BRARAVAN.TALDETRO.Api.Service.Models
{
    public class modelCommandData
    {
        private enums.commandType _commandType;
        private string              _causal;

        public enums.commandType commandType { get => _commandType; set => _commandType = value; }
        public string causal { get => _causal; set => _causal = value; }
    }
}
