/*
 * An IModel with no properties and empty COLS and KEYS enums.
 */
namespace com.obvolor.cusdeci.FormatConvert.Model
{
    using com.obvolor.BellaLio;

    public class EndRow : IModel
    {
        public enum COLS
        {
        }

        public enum KEYS
        {
        }
    }
}
