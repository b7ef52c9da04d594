/*
 * Converts an RFD form into binary output in two stages, first the form body and then, only if
 * that worked, its header values. Binarize loads the form through the search path and passes it to
 * RFDBinarize. It then reads the header with RFDHeaderReader and hands its value list to
 * RFDHeaderInfoBinarize, returning the result of the last stage that ran. When the form cannot be
 * loaded, its error text is kept in errorMessage for GetRFDReadErrorMessage to return later.
 */
using System;

using Obtato.CommonApp.Print.rfd;
using Obtato.CommonApp.Print.Frame;

namespace Obtato.CommonApp.Print
{
    /// <summary>
    /// RFDを一個にまとめるクラス
    /// </summary>
    public class RFDBinarizeClass
    {
        //エラーメッセージ格納用
        private string errorMessage = "";

        /// <summary>
        /// 浅くやるため、コンストラクタに何もせず
        /// </summary>
        public RFDBinarizeClass()
        {
            errorMessage = "";
        }

        /// <summary>
        /// ファイル名、システム名からRFDをバイナリ化する。
        /// </summary>
        /// <param name="filename">ファイル名</param>
        /// <param name="sysname">システム名</param>
        /// <param name="rfdname">RFD名</param>
        /// <returns></returns>
        public bool Binarize(string filename, string sysname, string rfdname, string[] lppcSearchPath)
        {
            // Cleared so that a message from an earlier call is not reported for this one.
            errorMessage = "";

            //必須条件をチェック
            bool flg = false;
            // A null filename, sysname or rfdname returns false and leaves no message; the search
            // path is not checked here.
            if ((filename != null)
                && (sysname != null)
                && (rfdname != null)
            )
            {
                
                Obtato.CommonApp.Print.Frame.Form form = new Obtato.CommonApp.Print.Frame.Form(rfdname, lppcSearchPath);
                if (form.Status())
                {
                    using (RFDBinarize rfdBin = new RFDBinarize(filename, sysname))
                    {
                        // A failure in this stage leaves errorMessage empty, so
                        // GetRFDReadErrorMessage reports nothing for it.
                        flg = rfdBin.Binarize(rfdname, form, true);
                    }

                }
                else
                {
                    //エラー
                    errorMessage = form.ErrorMessage();
                }
                form = null;
                GC.Collect(); //スレッドは怖いので強制メモリクリアして開放する。

                if (flg)
                {
                    //ヘッダーデータをバイナリ化するか
                    using (RFDHeaderReader headRFD = new RFDHeaderReader(rfdname, lppcSearchPath))
                    {
                        if (headRFD.status)
                        {
                            RFDHeaderInfo headInfo = new RFDHeaderInfo();
                            headRFD.getInfoContentsFirst(ref headInfo);

                            using (RFDHeaderInfoBinarize headBin = new RFDHeaderInfoBinarize(filename, sysname))
                            {
                                // The header stage's result replaces the form stage's, so a header
                                // failure makes the whole call return false.
                                flg = headBin.Binarize(rfdname, headRFD.valuelist);
                            }
                        }
                    }
                }
            }

            return flg;
        }

        /// <summary>
        /// エラーメッセージを取得する
        /// </summary>
        /// <param name="lpMessage"></param>
        /// <returns></returns>
        public bool GetRFDReadErrorMessage(ref string lpMessage)
        {
            // lpMessage is left unchanged when false is returned.
            if (errorMessage != null && errorMessage.Length > 0)
            {
                lpMessage = errorMessage;
                return true;
            }
            return false;
        }
    }
}
