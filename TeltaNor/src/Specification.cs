using TeltaNor.ViewModel;

namespace TeltaNor
{
    /*
    * 画面表示に使用するメソッド・プロパティのみの定義
    * データ操作処理はBaseSpecificationで定義
    */
    public interface Specification
    {
    }
}
