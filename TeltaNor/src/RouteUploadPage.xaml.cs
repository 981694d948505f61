using TeltaNor.ViewModel;
using TeltaNor.Model;
using TeltaNor.Resources.RESX;

using System;
using System.Threading.Tasks;
using System.Threading;
using System.Collections.ObjectModel;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static Xamarin.Forms.DataTemplate;


using Rg.Plugins.Popup.Services;

namespace TeltaNor
{
	// 경로 업로드 페이지
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class RouteUploadPage : ExPage
	{
		RouteUploadPageViewModel	m_oViewModel;

		bool						m_bInit = true;
		bool						m_bUploading = false;
		
		CancellationTokenSource		m_oCancelTokenSrcUpLoad = null;

		TransferStatisticsViewModel	m_oTransferStatisticsViewModel = null;

		//***************************************************************************
		// 대량 데이터 Upload 시 tiemout exception 방지용 플래그
		//***************************************************************************
		bool						m_bUnInitializeWebService = false;

		//***************************************************************************
		// 업로드 방식 전환에 따른 업로드 활성/비활성
		//***************************************************************************
		bool						m_bUploadEnabled = false;

		public RouteUploadPage(ObservableCollection<RouteViewModel>	oRouteList)
		{
			// On UWP the title view takes the place of the toolbar, so it has to be chosen before
			// InitializeComponent builds the page.
			if (Device.RuntimePlatform == Device.UWP)
			{
				UseTitleView = true;
			}

			InitializeComponent();

			m_oViewModel = new RouteUploadPageViewModel(oRouteList, new TransferStatisticsModel(TransferStatisticsModel.TransferMode.Upload));
			BindingContext = m_oViewModel;

			// Shares the upload statistics model held by the page view model, so the figures shown
			// after an upload are those it recorded.
			m_oTransferStatisticsViewModel = new TransferStatisticsViewModel(m_oViewModel.GetUploadStatisticsModel);

			// 리소스를 읽고 Toolbar 혹은 TitleViiw를 초기화한다.
			ResetNavigationBarItems();

			// 메시지센터에 구독
			MessagingCenter.Subscribe<MCNotifierPostPageAppearing, MCNotifierInfoPostPageAppearing>(this, MCNotifierInfoPostPageAppearing.NotifierID.ToString(), OnMessagingCenterPostPageAppearing);
		}

		// 목록 메뉴에서 호출
		public RouteUploadPage(RouteViewModel oRoute)
		{
			if (Device.RuntimePlatform == Device.UWP)
			{
				UseTitleView = true;
			}

			InitializeComponent();

			m_oViewModel = new RouteUploadPageViewModel(oRoute, new TransferStatisticsModel(TransferStatisticsModel.TransferMode.Upload));
			BindingContext = m_oViewModel;

			m_oTransferStatisticsViewModel = new TransferStatisticsViewModel(m_oViewModel.GetUploadStatisticsModel);

			// 리소스를 읽고 Toolbar 혹은 TitleViiw를 초기화한다.
			ResetNavigationBarItems();

			// 메시지센터에 구독
			MessagingCenter.Subscribe<MCNotifierPostPageAppearing, MCNotifierInfoPostPageAppearing>(this, MCNotifierInfoPostPageAppearing.NotifierID.ToString(), OnMessagingCenterPostPageAppearing);
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();

			// PostAppearing sets m_bInit to false, so the deferred initialisation runs only on the
			// first appearance and not on each return from a popup.
			if (m_bInit)
			{
				// 화면이 표시된 후 초기화 처리는 즉시 처리하지 않고 Notifier를 통한다. 
				App	oApp = (App)Application.Current;
				oApp.OnMessagingCenterNotify(new MCNotifierInfoPostPageAppearing());
			}
		}

		protected override async void OnDisappearing()
		{
			base.OnDisappearing();

			// 대용량 자료 Upload시 Get 을 수행한 이후 Upload 까지 다른 통신이 없을시에 Time out 발생 대비
			if (m_bUnInitializeWebService)
			{
				// The flag is cleared after the await, so a second disappearance while this runs
				// can call UnInitialize again.
				await m_oViewModel.UnInitialize();
				m_bUnInitializeWebService = false;
			}
		}

		//******************************************************************
		//화면표시 처리
		//******************************************************************
		private async void OnMessagingCenterPostPageAppearing(object oSender, MCNotifierInfoPostPageAppearing oInfo)
		{
			// Unsubscribed at once so that this page reacts to the post-appearing notice only once
			// even if other pages raise it later.
			MessagingCenter.Unsubscribe<MCNotifierPostPageAppearing, MCNotifierInfoPostPageAppearing>(this, MCNotifierInfoPostPageAppearing.NotifierID.ToString());

			// 화면 표시 후 부가 처리
			await PostAppearing();
		}

		// 화면 표시 후 처리
		async Task	PostAppearing()
		{
			m_bInit = false;

			// 화면에 표시하지 못하고 퇴장하기 위한 플래그
			m_bPop = false;

			// Web Service 연결 환경 읽기
			await m_oViewModel.LoadWebServiceCredentials();

			// 주시작요일 읽기
			await m_oViewModel.LoadFirstDayOfWeek();

			// 각 컨트롤을 갱신한다.
			m_oViewModel.UpdateControls();

			App oApp = (App)Application.Current;

			// Web Service 연결 환경을 설정하지 않았고 Windows 인증을 사용하지 않는 경우 빠져나간다.
			if (m_oViewModel.IsCredentialsBlank && !AppReg.UseWindowsCredentials)
			{
				// Makes the alert handler pop the page after the user dismisses the message, since
				// uploading is impossible without credentials.
				m_bPop = true;

				// Notifier에 구독
				MessagingCenter.Subscribe<MCNotifierPageDisplayAlert, MCNotifierInfoPageDisplayAlert>(this, MCNotifierInfoPageDisplayAlert.NotifierID.ToString(), OnMessagingCenterPageDisplayAlert);

				// The alert goes through the notifier instead of DisplayAlert directly, so it is
				// shown after the appearing work has returned.
				oApp.OnMessagingCenterNotify(new MCNotifierInfoPageDisplayAlert(TeltaNorRes.IDS_PageTitle_RouteUpload, TeltaNorRes.IDS_WebServiceError_NoSetup, TeltaNorRes.IDS_OK));

				return;
			}
			else
			{
				// Notifier에 구독
				MessagingCenter.Subscribe<MCNotifierDataServiceCmd, MCNotifierInfoDataServiceCmd>(this, MCNotifierInfoDataServiceCmd.NotifierID.ToString(), OnMessagingCenterDataServiceCmd);

				MCNotifierInfoDataServiceCmd	oDataServiceCmd = new MCNotifierInfoDataServiceCmd(MCNotifierInfoDataServiceCmd.Cmd.Initialize);
				oApp.OnMessagingCenterNotify(oDataServiceCmd);
			}
		}

		async Task<bool> Connect()
		{
			bool			bConnected;
			ProgressPageViewModel viewModel;

			// Timeout 방지 플래그
			m_bUnInitializeWebService = false;

			// 진행화면 표시
			viewModel = new ProgressPageViewModel(){IsCancelVisible = false, IsProgressBarVisible = false};
			await PopupNavigation.Instance.PushAsync(new ProgressPage(viewModel), false);

			App oApp = (App)Application.Current;
			oApp.OnMessagingCenterNotify(new MCNotifierInfoProgressPageUpdate(0, TeltaNorRes.IDS_WebServiceProgress_Initialize));

			// Upload / Get 수행전 초기화, Timeout 방지용 UnInitializeWebService() 이후 다시 초기화
			bConnected = await m_oViewModel.Connect();

			oApp.OnMessagingCenterNotify(new MCNotifierInfoPopupPageClose());

			// Timeout 방지 플래그
			m_bUnInitializeWebService = true;

			return bConnected;
		}

		//**************************************************************
		// Event Handler
		//**************************************************************

		// Toolbar 클릭 처리 : Upload
		async void	OnClickedUpload(object sender, EventArgs e)
		{
			// Stays false until Connect succeeds, so taps made before or after a failed connection
			// do nothing.
			if (!m_bUploadEnabled)
			{
				// Upload가 비활성이면 무시한다.
				return;
			}

			if (m_bUploading || !m_oViewModel.HasSelectedRoute())
			{
				// 빈번한 Upload 수행 방지 및 작업이 하나도 선택되지 않은경우 빠져나간다.
				return;
			}

			// Set before the first await so a second tap while the progress popup opens returns at
			// the check above instead of starting a parallel upload.
			m_bUploading = true;

			// Timeout 방지 플래그
			m_bUnInitializeWebService = false;

			// 진행화면 표시
			App		oApp = (App)Application.Current;

			// 취소 토큰 초기화
			if (m_oCancelTokenSrcUpLoad != null)
			{
				m_oCancelTokenSrcUpLoad.Dispose();
				m_oCancelTokenSrcUpLoad = null;
			}
			// A new source is made per upload; the previous one is disposed first, so a cancel
			// signal from an earlier run cannot reach this one.
			m_oCancelTokenSrcUpLoad = new System.Threading.CancellationTokenSource();
			// 진행상황창에서 사용자가 취소했을 때의 핸들러
			MessagingCenter.Subscribe<MCNotifierCancelOperation, MCNotifierInfoCancelOperation>(this, MCNotifierInfoCancelOperation.NotifierID.ToString(), OnMessagingCenterCancelUpload);

			// 선택된 Route 수가 두개 이상일때만 취소 가능 : 한개는 전송 중이기 때문에 취소하지 않고기다린다.
			bool			bCanCancel = m_oViewModel.NumberOfSelectedRoutes() > 1;
			ProgressPageViewModel viewModel = new ProgressPageViewModel(){IsCancelVisible = bCanCancel, IsProgressBarVisible = bCanCancel};
			await PopupNavigation.Instance.PushAsync(new ProgressPage(viewModel), false);

			// Upload 수행
			await m_oViewModel.Upload(m_oCancelTokenSrcUpLoad.Token);

			// 진행화면 닫기
			oApp.OnMessagingCenterNotify(new MCNotifierInfoPopupPageClose());

			// The subscription is made right before the notification, so the statistics popup
			// appears only after this upload and the progress popup has been closed.
			MessagingCenter.Subscribe<MCNotifierRouteTransferStatistics, MCNotifierInfoRouteTransferStatistics>(this, MCNotifierInfoRouteTransferStatistics.NotifierID.ToString(), OnMessagingCenterRouteTransferCompleted);		
			oApp.OnMessagingCenterNotify(new MCNotifierInfoRouteTransferStatistics(MCNotifierInfoRouteTransferStatistics.TransferState.Uploaded));

			// Cleared only after the statistics notification is sent; the flags above are restored
			// in the same order Connect uses.
			m_bUploading = false;

			// Timeout 방지 플래그
			m_bUnInitializeWebService = true;
		}

		// m_oGenPeriodFixed 선택 처리
		void SelectedIndexChanged_GenPeriodFixed(object sender, EventArgs e)
		{
			if (sender is Picker oSender)
			{
				// 생성기준일 등 갱신
				m_oViewModel.SelectedIndexChanged_GenPeriodFixed(oSender);
			}
		}

		//**************************************************************
		// Message Center Handler
		//**************************************************************
		// 전송 취소 처리
		private void	OnMessagingCenterCancelUpload(object oSender, MCNotifierInfoCancelOperation oInfo)
		{
			// 다른 화면에서 Push를 수행할 수 있으므로 반드시 Unsubscribe 하여야 한다.
			MessagingCenter.Unsubscribe<MCNotifierCancelOperation, MCNotifierInfoCancelOperation>(this, MCNotifierInfoCancelOperation.NotifierID.ToString());
			// Null is checked because the source only exists once an upload has started.
			if (m_oCancelTokenSrcUpLoad != null)
			{
				m_oCancelTokenSrcUpLoad.Cancel();
			}
		}

		// 전송 완료 알림/메시지 센터 처리 핸들러
		private async 	void	OnMessagingCenterRouteTransferCompleted(object sender, MCNotifierInfoRouteTransferStatistics oInfo)
		{
			// 다른 화면에서 Push를 수행할 수 있으므로 반드시 Unsubscribe 하여야 한다.
			MessagingCenter.Unsubscribe<MCNotifierRouteTransferStatistics, MCNotifierInfoRouteTransferStatistics>(this, MCNotifierInfoRouteTransferStatistics.NotifierID.ToString());

			// 화면 갱신
			m_oTransferStatisticsViewModel.ComposeProperties(String.Empty);
			await PopupNavigation.Instance.PushAsync(new TransferStatisticsPage(m_oTransferStatisticsViewModel), false);

			// Route 갱신
			if (m_oViewModel.DidAnyUploadSucceded())
			{
				App oApp = (App)Application.Current;
				oApp.OnMessagingCenterNotify(new MCNotifierInfoRouteTransferUpdate(MCNotifierInfoRouteTransferUpdate.TransferState.Uploaded));
			}
		}

		// Web Service 작업 신호 처리
		private async void	OnMessagingCenterDataServiceCmd(object oSender, MCNotifierInfoDataServiceCmd oInfo)
		{
			// Each Initialize command is handled once; PostAppearing subscribes again only on the
			// first appearance.
			MessagingCenter.Unsubscribe<MCNotifierDataServiceCmd, MCNotifierInfoDataServiceCmd>(this, MCNotifierInfoDataServiceCmd.NotifierID.ToString());

			App			oApp = (App)Application.Current;

			switch (oInfo.MyCmd)
			{
				case MCNotifierInfoDataServiceCmd.Cmd.Initialize:
					// 화면 갱신전에 초기화되어야 한다.
					m_bUploadEnabled = await Connect();
					if (!m_bUploadEnabled)
					{
						// Notifier에 구독
						MessagingCenter.Subscribe<MCNotifierPageDisplayAlert, MCNotifierInfoPageDisplayAlert>(this, MCNotifierInfoPageDisplayAlert.NotifierID.ToString(), OnMessagingCenterPageDisplayAlert);

						oApp.OnMessagingCenterNotify(new MCNotifierInfoPageDisplayAlert(TeltaNorRes.IDS_PageTitle_RouteUpload, TeltaNorRes.IDS_DataServiceError_InitFailed, TeltaNorRes.IDS_OK));
					}
					break;
			}
		}

		//******************************************************************
		// 공통
		//******************************************************************
		// 화면에 표시하지 못하고 퇴장하기 위한 플래그
		bool							m_bPop = false;
	
		// Notifier에 구독
		private async void OnMessagingCenterPageDisplayAlert(object oSender, MCNotifierInfoPageDisplayAlert oInfo)
		{
			MessagingCenter.Unsubscribe<MCNotifierPageDisplayAlert, MCNotifierInfoPageDisplayAlert>(this, MCNotifierInfoPageDisplayAlert.NotifierID.ToString());

			await DisplayAlert(oInfo.Title, oInfo.Message, oInfo.Cancel);

			// True only when credentials are missing; a failed connection shows the alert but
			// keeps the page open.
			if (m_bPop)
			{
				await Navigation.PopAsync();
			}
		}

		//**************************************************************
		// Toolbar
		//**************************************************************
		enum	EnumToolbarItemPriority
		{
			Upload = 0,
		};
	
		protected override void PopulateExToolbarItems_Default()
		{
			//***********************************************************
			// toolbar 항목 추가
			//***********************************************************
			AddExToolbarItem(
				ToolbarItemOrder.Primary, 
				(int)EnumToolbarItemPriority.Upload, 
				null,
				"ToolbarItemUpload");			//"Upload"
		}

		// Toolbar Item의 클릭 핸들러를 등록
		protected override void RegisterToolbarItem(ToolbarItem oItem)
		{
			// Priority is used as the key to find the Upload item because the toolbar items are
			// created by the base page.
			if ((int)oItem.Priority == (int)EnumToolbarItemPriority.Upload)
			{
				oItem.Clicked += OnClickedUpload;
			}
		}
	
		// Toolbar Item의 클릭 핸들러 등록 해제
		protected override void UnregisterToolbarItem(ToolbarItem oItem)
		{
			if ((int)oItem.Priority == (int)EnumToolbarItemPriority.Upload)
			{
				oItem.Clicked -= OnClickedUpload;
			}
		}

		//**************************************************************
		// Title View
		//**************************************************************
		// Default를 override
		protected override void PopulateTitleViewItems_Default(Grid oGrid)
		{
			int	iCol = 0;

			// View 설정
			iCol = SetTitleViewGoBackCmd(oGrid);
			// Each Set call returns the next free column; the star column added afterwards pushes
			// the Upload command to the right edge.
			iCol = SetTitleViewPageTitle(oGrid, 0, iCol, "PageTitle");

			oGrid.ColumnDefinitions.Add(new ColumnDefinition {Width = GridLength.Star});
			iCol++;

			// Cmd 추가 설정
			iCol = SetTitleViewCmd(
				oGrid,
				(int)EnumToolbarItemPriority.Upload,
				iCol,
				0,
				"ToolbarItemUpload",
				0.5,
				true,
				true);
		}
	
		// Toolbar Item의 클릭 핸들러를 등록
		protected override void RegisterTitleviewCmd(int iPriority, Button oButton)
		{
			switch (iPriority)
			{
				case TitleViewUtility.CmdGoBackPriority:
					RegisterTitleviewCmdGoBack(oButton);
					break;

				case (int)EnumToolbarItemPriority.Upload:
					oButton.Clicked += OnClickedUpload;
					break;
			}

		}

		// Toolbar Item의 클릭 핸들러 등록 해제
		protected override void UnregisterTitleviewCmd(int iPriority, Button oButton)
		{
			switch (iPriority)
			{
				case TitleViewUtility.CmdGoBackPriority:
					UnregisterTitleviewCmdGoBack(oButton);
					break;

				case (int)EnumToolbarItemPriority.Upload:
					oButton.Clicked -= OnClickedUpload;
					break;
			}
		}

		//**************************************************************
		// Page Title
		//**************************************************************
		protected override void	SetPageTitle()
		{
			this.SetBinding(Page.TitleProperty, "PageTitle");
		}
	}
}
