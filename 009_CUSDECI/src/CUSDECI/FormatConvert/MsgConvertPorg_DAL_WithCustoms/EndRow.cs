namespace com.obvolor.cusdeci.FormatConvert.Model
{
    using com.obvolor.BellaLio;

    public class EndRow : IModel
    {
    }
}
