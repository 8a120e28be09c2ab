using System;
using System.Collections.Generic;

using Max.LetatwinPro.Common;
using Max.LetatwinPro.Data;

namespace Max.LetatwinPro.Controls.Helper
{
    /// <summary>
    /// ナンバリングリストのアンドゥリストクラス
    /// </summary>
    public class NumberingUndoList
    {
        /// <summary>
        /// アンドゥ保存用クラス
        /// </summary>
        protected class UndoData
        {
            /// <summary>
            /// リストデータから保存する
            /// </summary>
            public void CopyFrom(IList<Numbering> source)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source", "Parameter cannot be null.");
                }

                // Every item is cloned, so later edits to the live list cannot change a stored
                // snapshot. A null item in source would throw.
                _numberings.Clear();
                foreach (var src1 in source)
                {
                    _numberings.Add(src1.Clone());
                }
            }

            /// <summary>
            /// リストデータへ出力する
            /// </summary>
            public void CopyTo(IList<Numbering> output)
            {
                if (output == null)
                {
                    throw new ArgumentNullException("output", "Parameter cannot be null.");
                }

                // Output is cleared and then filled with fresh clones, so a snapshot can be
                // restored any number of times.
                output.Clear();
                foreach (var dest1 in _numberings)
                {
                    output.Add(dest1.Clone());
                }
            }

            private readonly List<Numbering> _numberings = new List<Numbering>();
        }

        /// <summary>
        /// The head (First) is the newest snapshot. After MakeUndo, the head holds the current
        /// state and not the previous one.
        /// </summary>
        private LinkedList<UndoData> _undoList = new LinkedList<UndoData>();
        private LinkedList<UndoData> _redoList = new LinkedList<UndoData>();

        private int undoLimitLocal = 30;
        // The head is the current state, so one snapshot more than the limit is kept, as the
        // document's undo list does; the text box's UndoLimit steps can then all be undone.
        private int _undoListCapacity {  get { return undoLimitLocal + 1; } }

        /// <summary>
        /// アンドゥリストの深さ
        /// </summary>
        public int UndoLimit
        {
            get { return undoLimitLocal; }
            set
            {
                // Changing the limit drops all history. A smaller limit does not take effect on
                // entries already stored, because they have been cleared first.
                undoLimitLocal = value;
                ClearUndo();
            }
        }

        /// <summary>
        /// アンドゥ可能ならtrue
        /// </summary>
        public bool CanUndo
        {
            get { return _undoList.Count > 1; }
        }

        /// <summary>
        /// リドゥ可能ならtrue
        /// </summary>
        public bool CanRedo
        {
            get { return _redoList.Count > 0; }
        }

        /// <summary>
        /// アンドゥ(リストデータが返る)
        /// </summary>
        public List<Numbering> Undo()
        {
            List<Numbering> listData = null;
            Logger.Instance.Debug($"Numbering.Undo.Run undo={_undoList.Count}/redo={_redoList.Count}");

            // The head is the current state, so CanUndo needs an earlier entry as well, as the
            // document's undo list does. One snapshot more than UndoLimit is kept for the text box.
            if (CanUndo)
            {
                // The state to return is the second entry. The head, being the current state,
                // moves to the redo list.
                listData = ExtractUndoDataLocal(_undoList.First?.Next?.Value); //一つ前のデータがある...はず
                var undoData = _undoList.First.Value;
                _undoList.RemoveFirst();
                _redoList.AddFirst(undoData);
            }

            Logger.Instance.Debug($"Numbering.Undo.End undo={_undoList.Count}/redo={_redoList.Count}");
            return listData;
        }

        /// <summary>
        /// リドゥ(リストデータが返る)
        /// </summary>
        public List<Numbering> Redo()
        {
            List<Numbering> listData = null;
            Logger.Instance.Debug($"Numbering.Redo.Run undo={_undoList.Count}/redo={_redoList.Count}");

            if (CanRedo)
            {
                var redoData = _redoList.First.Value;
                _redoList.RemoveFirst();
                _undoList.AddFirst(redoData);
                // The snapshot moved back to the undo head becomes the current state again, and a
                // copy of it is returned.
                listData = ExtractUndoDataLocal(redoData);
            }

            Logger.Instance.Debug($"Numbering.Redo.End undo={_undoList.Count}/redo={_redoList.Count}");
            return listData;
        }

        /// <summary>
        /// アンドゥ情報を消す
        /// </summary>
        public void ClearUndo()
        {
            Logger.Instance.Debug($"Numbering.ClearUndo.Run undo={_undoList.Count}/redo={_redoList.Count}");
            _undoList.Clear();
            _redoList.Clear();
            Logger.Instance.Debug($"Numbering.ClearUndo.End undo={_undoList.Count}/redo={_redoList.Count}");
        }

        /// <summary>
        /// アンドゥ用リストを更新する
        /// </summary>
        public void MakeUndo(List<Numbering> list)
        {
            Logger.Instance.Debug($"Numbering.MakeUndo.Run undo={_undoList.Count}/redo={_redoList.Count}");
            var undoData = CreateUndoDataLocal(list);
            _undoList.AddFirst(undoData);
            // With a limit of 30, the oldest snapshot is dropped once the 32nd is added: the
            // current state and 30 earlier ones stay.
            if (_undoList.Count > _undoListCapacity)
            {
                _undoList.RemoveLast();
            }

            // A new edit cuts off the redo branch, as in standard linear undo.
            _redoList.Clear();
            Logger.Instance.Debug($"Numbering.MakeUndo.End undo={_undoList.Count}/redo={_redoList.Count}");
        }

        /// <summary>
        /// リストからアンドゥ情報を作成する
        /// </summary>
        private static UndoData CreateUndoDataLocal(List<Numbering> list)
        {
            var undoData = new UndoData();
            undoData.CopyFrom(list);
            return undoData;
        }

        /// <summary>
        /// アンドゥ情報からリストを作成する
        /// </summary>
        private static List<Numbering> ExtractUndoDataLocal(UndoData data)
        {
            var list = new List<Numbering>();
            data.CopyTo(list);
            return list;
        }
    }
}
