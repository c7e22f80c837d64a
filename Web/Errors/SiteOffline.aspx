<%@ Page Language="C#" %>
<html><head><title>WebWatchBot Online - Site Offline</title></head>
<body><h2>The site is offline.</h2><p>Please try again later, or contact your system administrator.</p></body></html>
