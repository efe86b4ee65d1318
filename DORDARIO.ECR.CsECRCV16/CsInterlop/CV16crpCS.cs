namespace DORDARIO.ECR.CsECRCV16.CsInterlop
{
    //インタロップアセンブリ：CsInterlop.dll の作成
    public class CV16crpCS
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CV16crpCS()
        {
        }
    }

}
