/*
 * Contract for a form variant: show it, set numbers, report its name.
 */
namespace demo1W
{
    interface IFormVersion   // 版本认证接口
    {
        void Show();
        void SetLotteryNum(string[] numbers);
        string GetFromName();
    }

}
