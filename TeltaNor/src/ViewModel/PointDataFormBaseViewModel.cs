/*
 * Holds a point data form's sections: Load asks PointDataViewModelFactory for one section per
 * model parameter, and Reset, Skip, Resume and the calculated-value refresh fan out over those
 * sections. Update and the collect methods pass through to the form model, and derived forms
 * replace Load, DoUpdate and DoCollect.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using Xamarin.Forms;

using TeltaNor.Model;

namespace TeltaNor.ViewModel
{
    public class PointDataFormBaseViewModel : PointDataBaseViewModel
    {
        protected List<PointDataSectionViewModel> m_oListSection = new List<PointDataSectionViewModel>();

        public PointDataFormBaseViewModel(PointPageViewModel oPoint, PointDataFormBaseModel oModel) : base(oModel)
        {
            Point = oPoint;
        }

        public virtual void Load()
        {
            if (this.Model != null)
            {
                foreach (PointDataParamBaseModel param in this.Model.Params)
                {
                    // Parameters for which the factory returns null get no section, so Sections
                    // can be shorter than Params while keeping their order.
                    PointDataSectionViewModel oSection = PointDataViewModelFactory.GetSection(param, this);
                    if (oSection != null)
                    {
                        Sections.Add(oSection);
                    }
                }
            }
        }

        public List<PointDataSectionViewModel> Sections
        {
            get { return m_oListSection; }
            set
            {
                SetProperty(ref m_oListSection, value);
            }
        }

        public PointDataFormBaseModel Model
        {
            // The model is stored in the base class field and cast back here; the constructor only
            // accepts a PointDataFormBaseModel.
            get { return this.m_oModel as PointDataFormBaseModel; }
            protected set { m_oModel = value; }
        }

        public PointPageViewModel Point { get; protected set; } = null;

        public void Reset()
        {
            foreach (PointDataSectionViewModel oSectionViewModel in Sections)
            {
                oSectionViewModel.Reset();
            }
        }

        public void Skip()
        {
            foreach (PointDataSectionViewModel oSectionViewModel in Sections)
            {
                oSectionViewModel.Skip();
            }
        }

        public void Resume()
        {
            foreach (PointDataSectionViewModel oSectionViewModel in Sections)
            {
                oSectionViewModel.Resume();
            }
        }
        public void Update()
        {
            // The model updates first, so the notifications raised by DoUpdate expose the
            // recalculated values.
            this.Model.Update();
            DoUpdate();
        }
        protected virtual void DoUpdate()
        {
            foreach (PointDataSectionViewModel oSectionViewModel in Sections)
            {
                foreach (PointDataValueBaseViewModel itemViewModel in oSectionViewModel.Items)
                {
                    PointDataParamBaseViewModel paramViewModel = itemViewModel as PointDataParamBaseViewModel;
                    // Only calculated parameters raise a value notification; items that are not a
                    // PointDataParamBaseViewModel are skipped.
                    if ((paramViewModel != null) && paramViewModel.IsCalculated)
                    {
                        paramViewModel.SetPropertyNotifyValue();
                    }
                }
            }
        }

        public virtual async Task<bool> Collect()
        {
            // Collect goes through the virtual DoCollect, which derived forms override to add
            // steps around the model's Collect.
            return await DoCollect();
        }
        protected virtual async Task<bool> DoCollect()
        {
            return await this.Model?.Collect();
        }

        public virtual async Task<bool> CollectOpen()
        {
            return await this.Model?.CollectOpen();
        }

        public virtual async Task<bool> CollectClose()
        {
            return await this.Model?.CollectClose();
        }
    }
}
