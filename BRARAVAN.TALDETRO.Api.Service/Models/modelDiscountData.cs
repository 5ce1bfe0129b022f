/*
 * Carries a commandType value and a causal text; the JSON key for the command is command.
 */
namespace BRARAVAN.TALDETRO.Api.Service.Models
{
    public class modelDiscountData
    {
        private enums.commandType _commandType;
        private string _causal;

        public enums.commandType command { get => _commandType; set => _commandType = value; }
        public string causal { get => _causal; set => _causal = value; }
    }
}
