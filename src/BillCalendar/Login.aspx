<%@ Page Inherits="BillCalendar.Login" %>
