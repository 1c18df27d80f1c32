/*
 * Interface requiring implementers to provide parameterless SetLanguage and SetFormStyle methods.
 */
namespace ExchangeRiskClient
{
    public interface IFormSetting
    {
        void SetLanguage();
        void SetFormStyle();
    }
}
