/*
 * Base for printers shown in the application, holding a display name and a model fixed at
 * construction, plus a settable status. The icon is chosen from the model: the six listed enum
 * values share one resource, and every other value, including SDP, uses the other.
 */
using System.Drawing;

using Max.LetatwinPro.Common;
using Max.LetatwinPro.Data;
using Max.LetatwinPro.Properties;

namespace Max.LetatwinPro.Printer
{
    /// <summary>
    /// プリンターを扱う基底クラスです。
    /// </summary>
    public abstract class PrinterBase
    {
        /// <summary>
        /// 表示目的で登録されているプリンター名を取得します。
        /// </summary>
        public string Name { get; private set; } = string.Empty;


        /// <summary>
        /// <see cref="PrinterBase"/> 初期化を行います。
        /// </summary>
        /// <param name="name">表示目的で登録されているプリンター名</param>
        /// <param name="model">機種</param>
        public PrinterBase(string name, PrinterModel model)
        {
            // Name defaults to empty but is overwritten here, so a null name argument leaves it
            // null.
            this.Name = name;
            this.Model = model;
        }

        /// <summary>
        /// 機種を取得します。
        /// </summary>
        public PrinterModel Model { get; private set; }

        /// <summary>
        /// プリンターの状態を取得または設定します。
        /// </summary>
        public virtual PrinterStatusType Status { get; set; }

        /// <summary>
        /// プリンターのアイコンを取得します。
        /// </summary>
        public virtual Image Icon
        {
            get
            {
                // Evaluated on each access; because Model is fixed after construction, the same
                // resource is returned every time.
                switch (this.Model)
                {
                    // LM-550系およびLM500系プリンターのアイコンです。
                    case PrinterModel.LM550X1:
                    case PrinterModel.LM550X2:
                    case PrinterModel.LM550X3:
                    case PrinterModel.LM500X1:
                    case PrinterModel.LM500X2:
                    case PrinterModel.LM500X3:
                        return Resources.LM_5XX;

                    // それ以外のプリンターのアイコンです。
                    default: // SDP系 or 未定義
                        return Resources.LM_3000PRO;
                }
            }
        }
    }
}
