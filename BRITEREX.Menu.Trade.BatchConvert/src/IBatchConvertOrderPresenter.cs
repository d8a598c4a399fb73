/*
 * Presenter contract: both methods take one InsBatchOrderInEntity and return nothing.
 */
namespace BRITEREX.Menu.Trade.BatchConvert
{
    public interface IBatchConvertOrderPresenter
    {
        void InsComboOrder(InsBatchOrderInEntity entity);

        void BatchConvertOrder(InsBatchOrderInEntity entity);
    }
}
