/*
 * Base for rows inside a section. It records the parent view model, which is a section for most
 * rows and a parameter for that parameter's child values, plus the graph and history visibility
 * flags given at construction.
 */
using TeltaNor.Model;

namespace TeltaNor.ViewModel {
    public class PointDataValueBaseViewModel : PointDataBaseViewModel {
        protected bool m_bIsShowGraph;
        protected bool m_bIsShowHistory;

        public PointDataValueBaseViewModel(PointDataBaseModel oModel, PointDataBaseViewModel oParent, bool bIsShowGraph = false, bool bIsShowHistory = false) 
            : base( oModel) {
            Parent = oParent;
            IsShowGraph = bIsShowGraph;
            IsShowHistory = bIsShowHistory;
        }

        /// <summary>
        /// Protected, so only derived view models walk from here to the section and the form.
        /// </summary>
        protected PointDataBaseViewModel Parent { get; set; }

        public bool IsShowGraph {
            get {
                return m_bIsShowGraph;
            }
            set {
                SetProperty(ref m_bIsShowGraph, value);
            }
        }

        public bool IsShowHistory {
            get {
                return m_bIsShowHistory;
            }
            set {
                SetProperty(ref m_bIsShowHistory, value);
            }
        }
    }
}
