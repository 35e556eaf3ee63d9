<%-- Stand-in for the head office's web service page, Main.asmx: see Main.cs. --%>
<%@ WebService Language="C#" Class="HeadOffice.Main, HeadOffice" %>
