<%@ Application Inherits="BillCalendar.Global" %>
