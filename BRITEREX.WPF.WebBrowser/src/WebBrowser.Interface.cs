using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

namespace BRITEREX.WPF.WebBrowser
{
    #region INTERFACE


    /// <summary>
    /// Contract the add-on's manager type must implement. WebBrowserManager casts the reflected
    /// object with "as", so a type lacking any member yields a null manager rather than an error.
    /// Paths and log severity are read-only here and are set only through SetLogParam, SetCachePath
    /// and SetCookiePath. WebBrowserManager subscribes to CacheIndexCheckFailed just before Start.
    /// </summary>
    public interface IWebBrowserManager {


        bool EnableFlash { set; get; }

        /// <summary>
        /// CEF lib 파일이 있는 경로를 매핑함.
        /// </summary>
        string HostApplicationPath { set; get; }

        /// <summary>
        /// 인증서 오류를 무시함.
        /// </summary>
        bool IgnoreCertificateErrors { set; get; }

        /// <summary>
        /// 프로그램실행뒤에 Blink localhost:port포트를 열어서 개발중 웹페이지 직접 수정할 수 있는 웹페이지를 띄웁니다.
        /// </summary>
        bool Debugging { set; get; }

        /// <summary>
        /// WebBrowserManager's static constructor sets this to true, so implementations receive
        /// true before any caller can change it.
        /// </summary>
        bool BackspaceNavigation { set; get; }

        /// <summary>
        /// 로그파일 저장 경로
        /// </summary>
        string LogPath { get; }

        /// <summary>
        /// 캐쉬파일 저장 경로
        /// </summary>
        string CachePath { get; }

        /// <summary>
        /// 쿠키파일 저장 경로
        /// </summary>
        string CookiesPath { get; }

        /// <summary>
        /// 로깅 내용 범위
        /// </summary>
        LogSeverity LogSeverity { get; }

        /// <summary>
        /// CEF lib 로그 파라메터
        /// </summary>
        void SetLogParam(LogSeverity severity, string path);

        /// <summary>
        /// CEF lib 캐시 경로
        /// </summary>
        void SetCachePath(string path);

        /// <summary>
        /// CEF lib 쿠키 경로
        /// </summary>
        void SetCookiePath(string path);

        /// <summary>
        /// CEF lib 언어 설정
        /// </summary>
        string Locale { set; get; }

        /// <summary>
        /// CEF lib 시작
        /// </summary>
        void Start();

        /// <summary>
        /// CEF lib 종료
        /// </summary>
        void Shutdown();

        /// <summary>
        /// IE 버전 설정
        /// </summary>
        void SetIEVersion(IEVersion version);

        /// <summary>
        /// IE 버전 리턴
        /// </summary>
        IEVersion GetIEVersion();

        /// <summary>
        /// 쿠키를 저장함.
        /// </summary>
        bool FlushCookies();

        /// <summary>
        /// 프록시 서버 설정
        /// </summary>
        void SetProxyServer(string proxyserver, string user, string password);

        /// <summary>
        /// v1.0.0.4+ 브라우저 서버인증을 시작함.
        /// </summary>
        bool BeginClientAuth(string url, string hashString);

        /// <summary>
        /// v1.0.0.4+ 메뉴 사용 허용
        /// </summary>
        bool IsCanUseMenus { set; get; }

        /// <summary>
        /// 캐시 실패 핸들러
        /// </summary>
        event EventHandler<CacheIndexCheckEventArgs> CacheIndexCheckFailed;

        /// <summary>
        /// PrintPreviewMode
        /// </summary>
        PrintPreviewMode PrintPreviewMode { set; get; }

        /// <summary>
        /// 비동기 스크립트 실행 (비윈도우 영역에서)
        /// </summary>
        void ExecuteAsync(object javascriptCallback, params object[] parms);
    }

    /// <summary>
    /// Contract for a browser control. It is IDisposable, so the owner is expected to dispose each
    /// instance. Dispatcher is exposed because WPF objects are bound to the thread that created
    /// them, and callers on other threads must marshal through it. AddressChanged, TitleChanged and
    /// IsBrowserInitializedChanged use DependencyPropertyChangedEventHandler, so handlers receive
    /// the old and new values. The other events carry their own args types.
    /// </summary>
    public interface IWpfWebBrowser : IDisposable {
        
        /// <summary>
        /// 디스패처
        /// </summary>
        Dispatcher Dispatcher { get; }
        
        /// <summary>
        /// 줌레벨
        /// </summary>
        double ZoomLevel { get; set; }

        /// <summary>
        /// 줌레벨 증감량
        /// </summary>
        double ZoomLevelIncrement { get; set; }

        /// <summary>
        /// 타이틀
        /// </summary>
        string Title { get; }

        /// <summary>
        /// 에러페이지 무시
        /// </summary>
        bool IgnoreServerErrorPage { get; set; }

        /// <summary>
        /// 시작 URL
        /// </summary>
        string StartUrl { get; set; }

        /// <summary>
        /// URL 변경
        /// </summary>
        string Address { get; set; }

        /// <summary>
        /// 초기화 여부
        /// </summary>
        bool IsBrowserInitialized { get; }

        /// <summary>
        /// 로딩중
        /// </summary>
        bool IsLoading { get; }

        /// <summary>
        /// 툴팁
        /// </summary>
        string TooltipText { get; }

        /// <summary>
        /// 전진여부
        /// </summary>
        bool CanGoForward { get; }

        /// <summary>
        /// 후진여부
        /// </summary>
        bool CanGoBack { get; }

        /// <summary>
        /// js alert를 활성화함.
        /// </summary>
        event EventHandler<JsAlertEventArgs> JsAlert;

        /// <summary>
        /// js confirm을 활성화함.
        /// </summary>
        event EventHandler<JsConfirmEventArgs> JsConfirm;

        /// <summary>
        /// 프린트 프리뷰창을 대체 합니다.
        /// </summary>
        event EventHandler<UserPrintPreviewEventArgs> UserPrintPreview;

        /// <summary>
        /// 다운로드 완료시 일어나는 이벤트
        /// </summary>
        event EventHandler<DownloadEventArgs> DownloadCompleted;

        /// <summary>
        /// 다운로드 업뎃시 일어나는 이벤트
        /// </summary>
        event EventHandler<DownloadEventArgs> DownloadUpdated;

        /// <summary>
        /// Cef.CertificateError 이벤트
        /// </summary>
        event EventHandler<CefCertificateErrorEventArgs> CertificateError;

        /// <summary>
        /// Cef.ConsoleMessage 이벤트
        /// </summary>
        event EventHandler<CefConsoleMessageEventArgs> ConsoleMessage;


        /// <summary>
        /// Cef.FrameLoadEnd 이벤트
        /// </summary>
        event EventHandler<CefLoadEndEventArgs> FrameLoadEnd;

        /// <summary>
        /// Cef.FrameLoadStart 이벤트
        /// </summary>
        event EventHandler<CefLoadStartEventArgs> FrameLoadStart;


        /// <summary>
        /// Cef.LoadError 이벤트
        /// </summary>
        event EventHandler<CefLoadErrorEventArgs> LoadError;

        /// <summary>
        /// Cef.LoadingStateChanged 이벤트
        /// </summary>
        event EventHandler<CefLoadingStateChangedEventArgs> LoadingStateChanged;


        /// <summary>
        /// Cef.StatusMessage 이벤트
        /// </summary>
        event EventHandler<CefStatusMessageEventArgs> StatusMessage;

        /// <summary>
        /// Cef.AddressChanged 이벤트
        /// </summary>
        event DependencyPropertyChangedEventHandler AddressChanged;

        /// <summary>
        /// Cef.IsBrowserInitializedChanged 이벤트
        /// </summary>
        event DependencyPropertyChangedEventHandler IsBrowserInitializedChanged;

        /// <summary>
        /// Cef.Rendering 이벤트
        /// </summary>
        event EventHandler<CefRenderingEventArgs> Rendering;

        /// <summary>
        /// Cef.TitleChanged 이벤트
        /// </summary>
        event DependencyPropertyChangedEventHandler TitleChanged;

        /// <summary>
        /// Cef.BeforePopup 이벤트
        /// </summary>
        event EventHandler<BeforePopupEventArgs> BeforePopupEvent;

        /// <summary>
        /// Chromium에 IRequestHandler를 가로챔
        /// </summary>
        event EventHandler<BeforeResourceLoadEventArgs> BeforeResourceLoad;

        /// <summary>
        /// 브라우저에 AllowCertificateError 이벤트를 가로챔
        /// </summary>
        event EventHandler<CefCertInfoEventArgs> CertificateSelected;

        /// <summary>
        /// 뒤로가기 커맨드
        /// </summary>
        ICommand BackCommand { get; }

        /// <summary>
        /// 뒤로 가기
        /// </summary>
        void Back();


        /// <summary>
        /// 포워드 커맨드
        /// </summary>
        ICommand ForwardCommand { get; }

        /// <summary>
        /// From here on, each ICommand property is paired with a method for the same action. The
        /// method serves callers that invoke directly instead of binding a command.
        /// </summary>
        void Forward();


        /// <summary>
        /// 리로드 커맨드
        /// </summary>
        ICommand ReloadCommand { get; }

        void Reload();


        /// <summary>
        /// 프린트 커맨드
        /// </summary>
        ICommand PrintCommand { get; }

        void Print();


        /// <summary>
        /// 줌인 커맨드
        /// </summary>
        ICommand ZoomInCommand { get; }

        void ZoomIn();


        /// <summary>
        /// 줌아웃
        /// </summary>
        ICommand ZoomOutCommand { get; }

        void ZoomOut();


        /// <summary>
        /// 줌리셋
        /// </summary>
        ICommand ZoomResetCommand { get; }

        void ZoomReset();


        /// <summary>
        /// 소스보기
        /// </summary>
        ICommand ViewSourceCommand { get; }

        void ViewSource();


        /// <summary>
        /// 캐시비우기
        /// </summary>
        ICommand CleanupCommand { get; }

        /// <summary>
        /// Clears cache per the command's own description. CleanupCommand is its bindable form.
        /// </summary>
        void Cleanup();


        /// <summary>
        /// 스톱
        /// </summary>
        ICommand StopCommand { get; }

        void Stop();


        /// <summary>
        /// 잘라내기
        /// </summary>
        ICommand CutCommand { get; }

        void Cut();


        /// <summary>
        /// 복사
        /// </summary>
        ICommand CopyCommand { get; }

        void Copy();


        /// <summary>
        /// 붙이기
        /// </summary>
        ICommand PasteCommand { get; }

        void Paste();


        /// <summary>
        /// 전체선택
        /// </summary>
        ICommand SelectAllCommand { get; }

        void SelectAll();


        /// <summary>
        /// 되돌리기
        /// </summary>
        ICommand UndoCommand { get; }

        void Undo();


        /// <summary>
        /// 다시 되돌리기
        /// </summary>
        ICommand RedoCommand { get; }

        void Redo();


        /// <summary>
        /// 개발도구 보기
        /// </summary>
        ICommand ShowDevToolsCommand { get; }

        /// <summary>
        /// Opens developer tools. CloseDevTools is the matching call to close them.
        /// </summary>
        void ShowDevTools();


        /// <summary>
        /// 개발도구 닫기
        /// </summary>
        ICommand CloseDevToolsCommand { get; }

        void CloseDevTools();
        
        /// <summary>
        /// 마지막 입력 파일 경로
        /// </summary>
        string GetLastInputFilePath();

        /// <summary>
        /// URL의 페이지 호출
        /// </summary>
        void Load(string url);

        /// <summary>
        /// HTML 로딩
        /// </summary>
        void LoadString(string html);

        /// <summary>
        /// 스크립트 실행
        /// </summary>
        void ExecuteJavaScriptAsync(string script);

        /// <summary>
        /// 스크립트 실행
        /// </summary>
        void ExecuteJavaScriptMethodAsync(string method, string args);

        /// <summary>
        /// 쿠키 삭제
        /// </summary>
        bool DeleteCookie(string cookieName);

        /// <summary>
        /// 모든 쿠키 삭제
        /// </summary>
        bool DeleteAllCookies();

        /// <summary>
        /// 쿠키값 얻기
        /// </summary>
        string GetCookieValue(string name);

        /// <summary>
        /// 쿠키 목록
        /// </summary>
        List<CefCookie> GetCookies();

        /// <summary>
        /// 쿠키쓰기
        /// </summary>
        bool SetCookie(CefCookie cookie);

        /// <summary>
        /// PDF로 출력하기
        /// </summary>
        void PrintToPdf(string path);

        /// <summary>
        /// 오브젝트를 Javascript와 연동
        /// </summary>
        void RegisterJsObject(string name, object objectToBind, bool camelCaseJavascriptNames = true);

        /// <summary>
        /// 오브젝트를 Javascript를 비동기화로 연동
        /// </summary>
        void RegisterAsyncJsObject(string name, object objectToBind, bool camelCaseJavascriptNames = true);
    }

    #endregion

}
